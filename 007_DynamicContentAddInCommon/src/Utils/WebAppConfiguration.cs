using System.IO;
using System.Reflection;
using DynamicContentAddIn.Common.LoginManager;
using Newtonsoft.Json;

namespace DynamicContentAddIn.Common.Utils
{
    /// <summary>
    /// Web app addresses and keys per environment, read from WebAppConfiguration.json beside this
    /// assembly. The signed-in server picks the environment: Production, or Staging for any other.
    /// </summary>
    public static class WebAppConfiguration
    {
        private const string ConfigurationFileName = "WebAppConfiguration.json";

        public class WebAppEnvironment
        {
            public string Environment { get; set; }
            public string ProductDefinition { get; set; }
            public string MIDForm { get; set; }
            public string MIDWebAppUrl { get; set; }
            public string DcApiUrl { get; set; }
            public string IndApiUrl { get; set; }
            public string ArtifactsUrl { get; set; }
            public string LdMobileKey { get; set; }
            public string LdClientStream { get; set; }
            public string IdentityApi { get; set; }
        }

        private class WebAppEnvironments
        {
            public WebAppEnvironment Production { get; set; }
            public WebAppEnvironment Staging { get; set; }
        }

        /// <summary>
        /// The web pages the host windows open: ProductDefinition and MIDForm.
        /// </summary>
        public static WebAppEnvironment GetEndpoints() => GetConfiguration();

        public static string GetEnvironment() => GetConfiguration().Environment;

        public static string GetMIDWebAppUrl() => GetConfiguration().MIDWebAppUrl;

        public static string GetDcApiUrl() => GetConfiguration().DcApiUrl;

        public static string GetIndApiUrl() => GetConfiguration().IndApiUrl;

        /// <summary>
        /// Ends with a slash, as file names are appended to it.
        /// </summary>
        public static string GetArtifactsUrl() => GetConfiguration().ArtifactsUrl;

        public static string GetLdMobileKey() => GetConfiguration().LdMobileKey;

        /// <summary>
        /// Reads the file on every call. With no login manager yet, Production is used.
        /// </summary>
        private static WebAppEnvironment GetConfiguration()
        {
            var assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var environments = JsonConvert.DeserializeObject<WebAppEnvironments>(File.ReadAllText(Path.Combine(assemblyFolder, ConfigurationFileName)));
            var loginManager = LoginManagerService.Instance;
            return loginManager == null || loginManager.GetServer() == Server.Production ? environments.Production : environments.Staging;
        }
    }
}
