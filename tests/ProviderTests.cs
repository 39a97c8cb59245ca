/*
 * Checks the provider and each of its services against fixed expected data after the provider has
 * set itself up in an empty StructureMap container. xUnit builds a new instance of the class for
 * each test, so the constructor runs once per test: new container, new Provider, Init, then
 * resolve IProviderServices. Registrations therefore start fresh in every test, but
 * Provider.FormData is static and outlives a single test. The dashboard test needs
 * HttpContext.Current to be set first, because the URL is built from the current request.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using DemoConnector.Models;
using DemoConnector.Services;
using EPiServer.MarketingAutomationIntegration.Core;
using EPiServer.MarketingAutomationIntegration.Core.Enums;
using EPiServer.MarketingAutomationIntegration.Services;
using EPiServer.ServiceLocation;
using EPiServer.XForms.Util;
using StructureMap;
using Xunit;

namespace DemoConnector.Tests
{
    /// <summary>
    /// Each test starts the provider as the host does: Init on a real container, then the services
    /// from IProviderServices.
    /// </summary>
    public class ProviderTests
    {
        private readonly Container _container = new Container();
        /// <summary>
        /// The provider is constructed directly rather than resolved, so no attribute scan is
        /// involved; only what Init registers is in the container.
        /// </summary>
        private readonly IProvider _provider = new Provider();
        private readonly IProviderServices _services;

        public ProviderTests()
        {
            _provider.Init(new ServiceConfigurationContext(_container));
            // The container starts empty, so this resolve only works because Init has already run.
            _services = _container.GetInstance<IProviderServices>();
        }

        [Fact]
        public void Init_RegistersEachServiceForItsInterface()
        {
            // Assert.IsType demands the exact type, so a subclass registered in its place would
            // fail the test.
            Assert.IsType<ProviderServices>(_services);
            Assert.IsType<ListService>(_container.GetInstance<IListService>());
            Assert.IsType<ProfileService>(_container.GetInstance<IProfileService>());
            Assert.IsType<ProgramService>(_container.GetInstance<IProgramService>());
            Assert.IsType<ScoringService>(_container.GetInstance<IScoringService>());
            Assert.IsType<AuthenticationService>(_container.GetInstance<IAuthenticationService>());
        }

        [Fact]
        public void Settings_IsTheConnectorsSettingsControl()
        {
            Assert.IsType<Settings>(_provider.Settings);
        }

        [Fact]
        public void ListService_ServesTheDatabaseAndTheProfileListWithTheirColumnsInOrder()
        {
            var lists = _services.ListService;
            // A null or empty ParentName concatenates as nothing, so the database's entry ends in
            // a trailing space: "1 DemoConnectorDataBase ".
            Assert.Equal(new[] { "1 DemoConnectorDataBase " }, lists.GetDatabases().Select(l => l.Id + " " + l.Name + " " + l.ParentName));
            // The list's ParentName is expected to be the database's Name, which is how a list is
            // tied to its database.
            Assert.Equal(new[] { "2 DemoConnectorProfileList DemoConnectorDataBase" }, lists.GetLists().Select(l => l.Id + " " + l.Name + " " + l.ParentName));
            // Sequences are compared element by element, so column order matters as well as
            // content.
            Assert.Equal(new[] { "Name", "Email", "Message", "Role", "State" }, lists.GetListColumns(1));
            // Only the Value of each key/value record is compared; the keys are not checked.
            Assert.Equal(new[] { "democonnector_profilename", "democonnector_profiledescription", "democonnector_profileowner" }, lists.GetListColumnRecords(2).Select(c => c.Value));
            Assert.Equal(new[] { "Name", "Description", "Owner" }, lists.GetFilteredListColumns(2));
            // An unknown id (3) must give an empty sequence; a null would make Assert.Empty throw
            // rather than pass.
            Assert.Empty(lists.GetListColumns(3));
            Assert.Empty(lists.GetListColumnRecords(3));
        }

        [Fact]
        public void ProfileService_AnswersWithTheCurrentAndTheSampleProfile()
        {
            var profiles = _services.ProfileService;
            var current = profiles.GetCurrentProfile();
            // 2147483647 is int.MaxValue, stored in the long Id.
            Assert.Equal(2147483647, current.Id);
            // CreateProfile is expected to return the new profile's id as a string, here
            // "2147483647".
            Assert.Equal(current.Id.ToString(), profiles.CreateProfile(current));
            var profile = profiles.GetProfile(1, 5);
            Assert.Equal("sample.user@mail.example", profile.Email);
            // Columns holds object values, so this compares "yup" with object equality, which for
            // strings compares contents.
            Assert.Equal("yup", profile.Columns["Column1"]);
        }

        [Fact]
        public void ProgramService_ListsThreeProgramsByStatusAndByProfile()
        {
            var programs = _services.ProgramService;
            // Ids 1 to 3 are expected in order, paired with the three ProgramState values in
            // declaration order.
            Assert.Equal(new[] { "1 Draft", "2 NotApproved", "3 Approved" }, programs.GetProgramsByStatus(default(ProgramStatus)).Select(p => p.Id + " " + p.State));
            Assert.Equal(new[] { 1, 2, 3 }, programs.GetProgramsByProfileAndStatus(_services.ProfileService.GetCurrentProfile(), default(ProgramStatus)).Select(p => p.ProgramId));
        }

        [Fact]
        public void ProgramService_KeepsACreatedProgramAfterTheFixedOnes()
        {
            // Program comes from DemoConnector.Models. Id 4 follows the three fixed programs.
            var created = new Program { Id = 4, Name = "Program 4" };
            _services.ProgramService.CreateProgram(created);
            var all = _services.ProgramService.GetAllPrograms().ToList();
            // 4 is the three fixed programs plus the one just created; this count holds because
            // each test gets its own container.
            Assert.Equal(4, all.Count);
            // Assert.Same checks reference identity, so the service must keep the very object it
            // was given, not a copy of it.
            Assert.Same(created, all.Last());
        }

        [Fact]
        public void ScoringService_AnswersModelsTypesRanksAndScores()
        {
            var scoring = _services.ScoringService;
            // Single throws unless exactly one model is returned.
            Assert.Equal("Demo Scoring Model 1", scoring.GetAllScoringModels().Single().Name);
            Assert.Equal(3, scoring.GetAllScoringTypes().Count());
            Assert.Equal(new[] { "Rank1", "Rank2", "Rank3" }, scoring.GetScoringRank("1").Select(r => r.Value));
            // A null profile is passed on purpose; the ranks are expected whatever the profile is.
            Assert.Equal(new[] { "One", "Two", "Three" }, scoring.GetScoringForProfile(null, 1).Select(s => s.Rank));
        }

        [Fact]
        public void AuthenticationService_KeepsItsTokenUntilTheCacheIsIgnored()
        {
            var authentication = _services.AuthenticationService;
            var token = authentication.GetOAuthToken(false);
            Assert.Equal(token, authentication.GetOAuthToken(false));
            // true must bypass the cache and produce a token different from the cached one.
            Assert.NotEqual(token, authentication.GetOAuthToken(true));
        }

        [Theory]
        [InlineData("http://localhost:8080/page", "http://localhost:8080/MarketingAutomationIntegration/ConnectorSettings")]
        [InlineData("http://localhost/page", "http://localhost/MarketingAutomationIntegration/ConnectorSettings")]
        public void GetDashboardUrl_KeepsThePortUnlessItIs80(string requestUrl, string expected)
        {
            // Each case replaces HttpContext.Current. The path "/page" is dropped, port 8080 is
            // kept, and the default port 80 is left out of the result.
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, requestUrl, string.Empty), new HttpResponse(TextWriter.Null));
            Assert.Equal(expected, _provider.GetDashboardUrl());
        }

        [Fact]
        public void ProcessXFormData_KeepsAnEmptyFieldBesideTheNextOne()
        {
            var form = new XmlDocument();
            // The empty Email element sits between two filled ones, to check that it survives
            // beside the next field.
            form.LoadXml("<instance><Name>Ann</Name><Email /><Message>hi</Message></instance>");
            _provider.ProcessXFormData(_provider, new XFormDataEventArgs(new XFormData { Data = form }));
            // The output is read from the static Provider.FormData after the call and parsed as
            // XML; the root's child elements are the fields.
            var fields = XDocument.Parse(Provider.FormData.Output).Root.Elements().ToList();
            Assert.Equal(new[] { "Name", "Email", "Message" }, fields.Select(f => f.Name.LocalName));
            // An empty element gives "" as its Value.
            Assert.Equal(string.Empty, fields[1].Value);
        }
    }
}
