using System.Runtime.CompilerServices;

namespace DemoConnector
{
    /// <summary>
    /// The sample DemoConnector
    /// <para/>
    /// Please note that the DemoConnector is a sample Connector. Do not depend on it for actually exchanging data. It is just a mock-up
    /// that stores data in memory without any permanent storage of the information.
    /// </summary>
    [CompilerGenerated]
    class NamespaceDoc { }
}
