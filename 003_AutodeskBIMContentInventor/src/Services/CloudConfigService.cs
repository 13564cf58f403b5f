/*
 * Exposes individual cloud settings as properties. Each property asks the provider for the current
 * environment's config when it is read, so a change of login environment shows up on the next
 * access.
 */
namespace Autodesk.BIMContent.Inventor.Services
{
    public class CloudConfigService : ICloudConfigService
    {
        private readonly ICloudConfigProvider _configProvider;

        /// <summary>
        /// The public constructor builds its own CloudConfigProvider, while the internal one lets a
        /// different provider be injected.
        /// </summary>
        public CloudConfigService(ILoginService loginService) : this(new CloudConfigProvider(loginService)) {}

        internal CloudConfigService(ICloudConfigProvider configProvider)
        {
            _configProvider = configProvider;
        }

        public string? DCServicesBaseUrl => _configProvider.GetConfig()?.DCServicesBaseUrl;
        
        public string? IndApiBaseUrl => _configProvider.GetConfig()?.IndApiBaseUrl;
        
        public string RFAExportUrl => _configProvider.GetConfig()?.Endpoints.RFAExportUrl;

        public string LDMobileKey => _configProvider.GetConfig()?.LDMobileKey;

        public string LDClientStreamUrl => _configProvider.GetConfig()?.LDClientStreamUrl;

        public string IdentityApiBaseUrl => _configProvider.GetConfig()?.IdentityApiBaseUrl;
    }
}
