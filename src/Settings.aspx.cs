using EPiServer;
using EPiServer.MarketingAutomationIntegration.Core;

namespace DemoConnector
{
    public partial class Settings : UserControlBase, IProviderSettings
    {
    }
}
