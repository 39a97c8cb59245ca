/*
 * Holds a data list's numeric id, its name and the name of its parent.
 */
using EPiServer.MarketingAutomationIntegration.Domain;

namespace DemoConnector.Models
{
    public class DataList : IDataList
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string ParentName { get; set; }
    }
}
