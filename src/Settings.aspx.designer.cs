using EPiServer;

namespace DemoConnector
{
    public partial class Settings {
    }
}
