using EPiServer.MarketingAutomationIntegration.Services;
using System;

namespace DemoConnector.Services
{
    /// <summary>
    /// Every member throws, so any caller asking for a token fails.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        public string GetOAuthToken(bool ignoreCache)
        {
            throw new NotImplementedException();
        }
    }
}
