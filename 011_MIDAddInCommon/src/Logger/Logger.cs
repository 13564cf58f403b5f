/*
 * Static wrapper over log4net. InitializeLogsFolder sets the global "LogsFolder" property, loads
 * "mid.log4net.config" from beside this assembly, and only then gets the logger. Until that
 * happens _logger is null, so every log call does nothing and throws nothing. Each call passes
 * typeof(Logger) as the wrapper type so log4net reports the caller's location, not this class.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;

namespace MID.AddIn.Common.Logger
{
    public static class Logger
    {
        private static ILog _logger;
        private const string ConfigFileName = "mid.log4net.config";

        public static void InitializeLogsFolder(string folderPath)
        {
            // The property is set before Configure so the config file can use it when it is read.
            // The logger is fetched only after configuration.
            SetupLogConfiguration(folderPath);
            _logger = LogManager.GetLogger(typeof(Logger));
        }

        /// <summary>
        /// Called directly, this configures log4net but does not set _logger, so these methods stay
        /// silent.
        /// </summary>
        public static void SetupLogConfiguration(string folderPath)
        {
            GlobalContext.Properties["LogsFolder"] = folderPath;
            // The config file must sit in the same folder as this DLL.
            var currentAssemblyFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            XmlConfigurator.Configure(new Uri(Path.Combine(currentAssemblyFolderPath, ConfigFileName)));
        }

        public static void Info(object message)
        {
            // log4net uses the declaring type passed here to skip this class's stack frames when
            // it finds the caller.
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Info, message, null);
        }

        public static void Debug(object message)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Debug, message, null);
        }

        public static void Warn(object message)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Warn, message, null);
        }

        public static void Warn(object message, Exception exception)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Warn, message, exception);
        }

        public static void Error(object message)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Error, message, null);
        }

        public static void Error(object message, Exception exception)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Error, message, exception);
        }

        public static void Fatal(object message)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Fatal, message, null);
        }

        public static void Fatal(object message, Exception exception)
        {
            _logger?.Logger.Log(typeof(Logger), log4net.Core.Level.Fatal, message, exception);
        }

        /// <summary>
        /// Any level not matched below is logged as Fatal.
        /// </summary>
        public static void Log(object message, LogLevel logLevel)
        {
            if (logLevel == LogLevel.Debug)
            {
                Debug(message);
            }
            else if (logLevel == LogLevel.Info)
            {
                Info(message);
            }
            else if (logLevel == LogLevel.Warning)
            {
                Warn(message);
            }
            else if (logLevel == LogLevel.Error)
            {
                Error(message);
            }
            else
            {
                // This includes undefined enum values.
                Fatal(message);
            }
        }
    }
}
