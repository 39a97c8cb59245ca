// A stand-in for the host CMS, which can't be had here: only the types and members that the
// connector uses, enough for it to build and run. No logic of the connector lives here.
using System;
using System.Web.UI;
using System.Xml;
using StructureMap;

namespace EPiServer
{
    /// <summary>The host's base class for user controls.</summary>
    public class UserControlBase : UserControl
    {
    }
}

namespace EPiServer.ServiceLocation
{
    public enum ServiceInstanceScope
    {
        Singleton
    }

    /// <summary>Marks a class that the host registers in its container for ServiceType.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceConfigurationAttribute : Attribute
    {
        public Type ServiceType { get; set; }

        public ServiceInstanceScope Lifecycle { get; set; }
    }

    /// <summary>What the host hands to a provider's Init: its container.</summary>
    public class ServiceConfigurationContext
    {
        public ServiceConfigurationContext(IContainer container)
        {
            Container = container;
        }

        public IContainer Container { get; private set; }
    }
}

namespace EPiServer.XForms.Util
{
    /// <summary>A posted form; Data holds its fields as XML.</summary>
    public class XFormData
    {
        public XmlDocument Data { get; set; }
    }

    public class XFormDataEventArgs : EventArgs
    {
        public XFormDataEventArgs(XFormData formData)
        {
            FormData = formData;
        }

        public XFormData FormData { get; private set; }
    }
}
