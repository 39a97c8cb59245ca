using System.Runtime.CompilerServices;

namespace DemoConnector.Models
{  
    /// <summary>Data access objects that represent content in the DemoConnector.</summary>
    [CompilerGenerated]
    class NamespaceDoc { }
}
