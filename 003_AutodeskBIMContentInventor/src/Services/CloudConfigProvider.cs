/*
 * Reads CloudConfiguration.json from the executing assembly's folder and returns its Production or
 * Staging section, depending on the environment the login service reports. The file is read and
 * parsed again on every GetConfig call, and nothing is cached.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using Autodesk.BIMContent.Inventor.Services.DTO;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.Services
{
    [ExcludeFromCodeCoverage]
    public class CloudConfigProvider(ILoginService loginService) : ICloudConfigProvider
    {
        private readonly ILoginService _loginService = loginService;

        public CloudConfigEnvironment GetConfig()
        {
            CloudConfig? cloudConfig = LoadConfigFile();
            // A missing file yields null, and any environment other than PROD falls back to the
            // Staging section.
            return cloudConfig == null
                ? null
                : (_loginService.GetEnvironment() == ServerEnvironment.PROD) ? cloudConfig.Production : cloudConfig.Staging;
        }

        private static CloudConfig? LoadConfigFile()
        {
            var assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var cloudConfigPath = Path.Combine(assemblyLocation, "CloudConfiguration.json");

            if (!File.Exists(cloudConfigPath))
            {
                return null;
            }

            var jsonContent = File.ReadAllText(cloudConfigPath);

            return JsonConvert.DeserializeObject<CloudConfig>(jsonContent);
        }
    }
}
