/*
 * Records a program id, the date it was entered and an optional exit date that stays null when
 * unset.
 */
using EPiServer.MarketingAutomationIntegration.Domain;
using System;

namespace DemoConnector.Models
{
    public class InProgram : IInProgram
    {
        public DateTime EnteredDate { get; set; }

        public DateTime? ExitedDate { get; set; }

        public int ProgramId { get; set; }
    }
}
