using EPiServer.MarketingAutomationIntegration.Services;
using System;

namespace DemoConnector.Services
{
    /// <summary>
    /// Issues its own token in memory: a new one on the first call or when ignoreCache is set,
    /// the cached one otherwise.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private string _token;

        public string GetOAuthToken(bool ignoreCache)
        {
            if (_token == null || ignoreCache)
                _token = Guid.NewGuid().ToString("N");
            return _token;
        }
    }
}
