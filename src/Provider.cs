/*
 * Registers itself as the single IProvider named DemoConnector, wires the service implementations
 * into the container during Init, and reports itself always ready. GetDashboardUrl rebuilds the
 * current request's scheme, host and port and appends the connector settings path from
 * ModuleHelper. ProcessXFormData re-serializes a submitted form's XML as indented elements and
 * text. It leaves the result in the static FormData.Output, where it stays until the next
 * submission overwrites it.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using DemoConnector.Services;
using EPiServer.MarketingAutomationIntegration.Core;
using EPiServer.MarketingAutomationIntegration.Helpers;
using EPiServer.MarketingAutomationIntegration.Services;
using EPiServer.ServiceLocation;
using EPiServer.XForms.Util;

namespace DemoConnector
{
    [ServiceConfiguration(ServiceType = typeof(IProvider), Lifecycle = ServiceInstanceScope.Singleton)]
    public class Provider : ProviderBase
    {
        public override string Name
        {
            get
            {
                return "DemoConnector";
            }
        }

        public override IProviderSettings Settings
        {
            // A new Settings instance is created on every read, so no state is kept between reads.
            get { return new Settings(); }
        }

        public override string GetDashboardUrl()
        {
            var appUri = new Uri(HttpContext.Current.Request.Url.ToString());
            var port = string.Empty;
            if (appUri.Port != 80)
            {
                port = ":" + appUri.Port;
            }

            var appUrl = appUri.Scheme + Uri.SchemeDelimiter + appUri.Host + port;
            var connectorSettingsUrlString = ModuleHelper.GetConnectorSettingsUrlString();

            return string.Format("{0}{1}", appUrl, connectorSettingsUrlString);
        }

        public override void Init(ServiceConfigurationContext serviceConfigurationContext)
        {
            serviceConfigurationContext.Container.Configure(sp =>
            {
                sp.For<IListService>().Use<ListService>();
                sp.For<IProfileService>().Use<ProfileService>();
                sp.For<IProgramService>().Use<ProgramService>();
                sp.For<IScoringService>().Use<ScoringService>();
                sp.For<IAuthenticationService>().Use<AuthenticationService>();

                // ProviderServices builds its own service instances with new, so these
                // registrations do not decide what its properties return.
                sp.For<IProviderServices>().Use<ProviderServices>();
            });
        }

        public override bool IsReady()
        {
            return true;
        }

        public static class FormData
        {
            /// <summary>
            /// Because this is static, one value is shared by every request, and each submission
            /// replaces the last.
            /// </summary>
            public static string Output { get; set; }
        }

        public override void ProcessXFormData(object sender, XFormDataEventArgs e)
        {
            var outString = new StringBuilder();
            var formData = e.FormData.Data.InnerXml;
            using (XmlReader reader = XmlReader.Create(new StringReader(formData)))
            {
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { Indent = true };
                using (XmlWriter writer = XmlWriter.Create(outString, xmlWriterSettings))
                {

                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            // Only the element name is copied, so attributes are dropped. Node
                            // types other than element, text and end element are skipped, so
                            // comments and CDATA sections vanish from the output.
                            case XmlNodeType.Element:
                                // Self-closing elements produce no EndElement node, so their start
                                // tag is closed here at once.
                                writer.WriteStartElement(reader.Name);
                                if (reader.IsEmptyElement)
                                    writer.WriteFullEndElement();
                                break;
                            case XmlNodeType.Text:
                                writer.WriteString(reader.Value);
                                break;
                            case XmlNodeType.EndElement:
                                writer.WriteFullEndElement();
                                break;
                        }
                    }

                }
            }
            // This is assigned after both using blocks, once disposing the writer has flushed
            // everything into the builder.
            FormData.Output = outString.ToString();
        }
    }
}
