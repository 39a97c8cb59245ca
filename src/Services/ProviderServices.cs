/*
 * Hands out one lazily created instance of each service per ProviderServices object. A property
 * builds its service with new on first read and returns the same instance afterwards. That caching
 * lets state held inside a service, such as ProgramService's created programs or the
 * authentication token, survive between calls.
 */
using EPiServer.MarketingAutomationIntegration.Core;
using EPiServer.MarketingAutomationIntegration.Services;

namespace DemoConnector.Services
{
    public class ProviderServices : IProviderServices
    {
        private IAuthenticationService _authenticationService;
        private IListService _listService;
        private IProfileService _profileService;
        private IProgramService _programService;
        private IScoringService _scoringService;

        public IAuthenticationService AuthenticationService
        {
            get
            {
                // Services are constructed directly rather than resolved from the container, so
                // changing a registration in Provider.Init does not change what these properties
                // return.
                if (_authenticationService == null)
                    _authenticationService = new AuthenticationService();
                return _authenticationService;
            }
        }

        public IListService ListService
        {
            get
            {
                if(_listService == null)
                    _listService = new ListService();
                return _listService;
            }
        }

        public IProfileService ProfileService
        {
            get
            {
                if (_profileService == null)
                    _profileService = new ProfileService();
                return _profileService;
            }
        }

        public IProgramService ProgramService
        {
            get
            {
                if (_programService == null)
                    _programService = new ProgramService();
                return _programService;
            }
        }

        public IScoringService ScoringService
        {
            get
            {
                if (_scoringService == null)
                    _scoringService = new ScoringService();
                return _scoringService;
            }
        }

    }
}
