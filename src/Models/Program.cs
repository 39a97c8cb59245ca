/*
 * Describes a program by numeric id, name, notes and state, plus the id of the list it is tied to.
 */
using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.MarketingAutomationIntegration.Domain;

namespace DemoConnector.Models
{
    public class Program : IProgram
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public ProgramState State { get; set; }

        public int ListId { get; set; }
    }
}
