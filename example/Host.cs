/*
 * Registers the connector's services in a StructureMap container, starts its provider, and prints
 * what each service returns. Every type in the assembly that holds Provider is scanned for
 * ServiceConfiguration attributes, and each one is registered under the attribute's service type.
 * The resolved provider then gets Init with that same container, and only after that are
 * IProviderServices resolved and walked. A fake HttpContext built from args[0] must be in place
 * before GetDashboardUrl is called. Last, the XML file at args[1] goes through ProcessXFormData,
 * and the result is read back from the static Provider.FormData.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using EPiServer.MarketingAutomationIntegration.Core;
using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.ServiceLocation;
using EPiServer.XForms.Util;
using StructureMap;
using StructureMap.Pipeline;

namespace DemoConnector.Example
{
    /// <summary>
    /// Plays the host's part: registers the connector's services, starts the provider and uses it.
    /// Usage: Example.exe SITE_URL FORM_XML
    /// </summary>
    public static class Host
    {
        public static void Main(string[] args)
        {
            var container = new Container();
            foreach (var type in typeof(Provider).Assembly.GetTypes())
            {
                // Passing false reads only attributes declared on the type itself, not ones
                // inherited from base classes. A type with several attributes is registered once
                // for each of them.
                foreach (ServiceConfigurationAttribute attribute in type.GetCustomAttributes(typeof(ServiceConfigurationAttribute), false))
                {
                    // Any scope other than Singleton passes null, which leaves the container's
                    // default lifecycle in force.
                    var lifecycle = attribute.Lifecycle == ServiceInstanceScope.Singleton ? Lifecycles.Singleton : null;
                    container.Configure(c => c.For(attribute.ServiceType, lifecycle).Use(type));
                }
            }
            // Only attribute registrations exist at this point, so StructureMap throws here if no
            // scanned type is marked for IProvider.
            var provider = container.GetInstance<IProvider>();

            // Init receives the same container, and the tests expect Init to register
            // IProviderServices and the individual services in it; that is why the resolve below
            // comes after this call.
            provider.Init(new ServiceConfigurationContext(container));
            Console.WriteLine("Name: {0}", provider.Name);
            Console.WriteLine("IsReady: {0}", provider.IsReady());
            Console.WriteLine("Settings: {0}", provider.Settings.GetType());

            var services = container.GetInstance<IProviderServices>();
            foreach (var list in services.ListService.GetDatabases().Concat(services.ListService.GetLists()))
            {
                Console.WriteLine("List {0} {1} (parent: {2})", list.Id, list.Name, list.ParentName);
                foreach (var column in services.ListService.GetListColumnRecords(list.Id))
                {
                    Console.WriteLine("  {0} = {1}", column.Key, column.Value);
                }
            }
            var profile = services.ProfileService.GetCurrentProfile();
            Console.WriteLine("Current profile: {0} {1}", profile.Id, profile.Email);
            // default(ProgramStatus) is 0, and the stub enum declares no members, so 0 is the only
            // value there is to pass.
            foreach (var program in services.ProgramService.GetProgramsByStatus(default(ProgramStatus)))
            {
                Console.WriteLine("Program by status: {0} {1} {2} (list {3})", program.Id, program.Name, program.State, program.ListId);
            }
            foreach (var program in services.ProgramService.GetAllPrograms())
            {
                Console.WriteLine("Program: {0} {1} {2} (list {3})", program.Id, program.Name, program.State, program.ListId);
            }
            foreach (var model in services.ScoringService.GetAllScoringModels())
            {
                Console.WriteLine("Scoring model: {0} {1}", model.Id, model.Name);
            }
            // false asks for the cached token; the tests expect repeated false calls to return the
            // same value.
            Console.WriteLine("OAuth token: {0}", services.AuthenticationService.GetOAuthToken(false));

            // args[0] must be an absolute URL, or the HttpRequest constructor throws. Per the
            // tests, the dashboard URL keeps this request's scheme, host and port but not its
            // path.
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, args[0], string.Empty), new HttpResponse(TextWriter.Null));
            Console.WriteLine("Dashboard URL: {0}", provider.GetDashboardUrl());

            var form = new XmlDocument();
            form.Load(args[1]);
            // The provider is passed as the sender, the way a host event would pass it.
            provider.ProcessXFormData(provider, new XFormDataEventArgs(new XFormData { Data = form }));
            Console.WriteLine("Form data:");
            // ProcessXFormData returns nothing, so its result is read from the static
            // Provider.FormData.
            Console.WriteLine(Provider.FormData.Output);
        }
    }
}
