using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using log4net.Util;

namespace Autodesk.BIMContent.Inventor.API.Utility
{
    public class Logger
    {
        #region Public Members

        /// <summary>
        /// This path is relative; InitializeLogsFolder roots it under the local application data
        /// folder.
        /// </summary>
        public static readonly string LogsFolderPath = Path.Combine(
           "Autodesk",
           "MID",
           "Inventor",
           "2027",
           "BIM Definition",
           "Logs");

        #endregion

        #region Private Members

        private const string TraceLogTag = "[BIM_Content]";

        /// <summary>
        /// Created lazily by GetInstance; the constructor sets up folders and log4net on first use.
        /// </summary>
        private static Logger s_instance;
        private static readonly object s_threadLock = new object();

        /// <summary>
        /// Null when the config file is missing or setup failed, and every logging method then
        /// writes to Trace only.
        /// </summary>
        private ILogger m_loggerImpl;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        private Logger()
        {
            InitializeLogsFolder();
            InitializeLogger();
        }

        /// <summary>
        /// Get Logger Singleton instance
        /// </summary>
        /// <returns>Logger Instance</returns>
        public static Logger GetInstance()
        {
            // Double-checked lock: the outer test skips locking once the instance exists, and the
            // inner test stops two threads that both saw null from building two loggers.
            if (s_instance == null)
            {
                lock (s_threadLock)
                {
                    if (s_instance == null)
                    {
                        s_instance = new Logger();
                    }
                }
            }

            return s_instance;
        }

        /// <summary>
        /// Gets the Logger instance 
        /// </summary>
        /// <returns>Logger Instance</returns>
        public ILogger GetLogger()
        {
            return m_loggerImpl;
        }

        /// <summary>
        /// Logs <paramref name="message"/> with log level <see cref="Level.Info"/>
        /// </summary>
        /// <param name="message">Log message</param>
        public static void Info(object message)
        {
            try
            {
                // Any log4net failure is written to Trace instead of being thrown, so logging
                // never breaks the caller; the message is still written to Trace below.
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Info, message, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} {message}");
        }

        /// <summary>
        /// Logs <paramref name="message"/> with log level <see cref="Level.Debug"/>
        /// </summary>
        /// <param name="message">Log message</param>
        public static void Debug(object message)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Debug, message, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Debug] {message}");
        }

        /// <summary>
        /// Logs <paramref name="message"/> with log level <see cref="Level.Warn"/>
        /// </summary>
        /// <param name="message">Log message</param>
        public static void Warn(object message)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Warn, message, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] {message}");
        }

        /// <summary>
        /// Logs <paramref name="message"/> and <paramref name="exception"/> with log level <see cref="Level.Warn"/>
        /// </summary>
        /// <param name="message">Log message</param>
        /// <param name="exception">Exception</param>
        public static void Warn(object message, Exception exception)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Warn, message, exception);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] {message}");
            if (exception != null)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] Exception: {exception.GetType().FullName} - {exception.Message}");
            }
        }

        /// <summary>
        /// Logs <paramref name="message"/> with log level <see cref="Level.Error"/>
        /// </summary>
        /// <param name="message">Log message</param>
        public static void Error(object message)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Error, message, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Error] {message}");
        }

        /// <summary>
        /// Logs <paramref name="message"/> and <paramref name="exception"/> with log level <see cref="Level.Error"/>
        /// </summary>
        /// <param name="message">Log message</param>
        /// <param name="exception">Exception</param>
        public static void Error(object message, Exception exception)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Error, message, exception);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Error] {message}");
            if (exception != null)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Error] Exception: {exception.GetType().FullName} - {exception.Message}");
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Error] StackTrace: {exception.StackTrace}");
            }
        }

        /// <summary>
        /// Logs <paramref name="message"/> with log level <see cref="Level.Fatal"/>
        /// </summary>
        /// <param name="message">Log message</param>
        public static void Fatal(object message)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Fatal, message, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Fatal] {message}");
        }

        /// <summary>
        /// Logs <paramref name="message"/> and <paramref name="exception"/> with log level <see cref="Level.Fatal"/>
        /// </summary>
        /// <param name="message">Log message</param>
        /// <param name="exception">Exception</param>
        public static void Fatal(object message, Exception exception)
        {
            try
            {
                GetInstance().m_loggerImpl?.Log(typeof(Logger), Level.Fatal, message, exception);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] log4net logging failed: {ex.Message}");
            }
            System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Fatal] {message}");
            if (exception != null)
            {
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Fatal] Exception: {exception.GetType().FullName} - {exception.Message}");
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Fatal] StackTrace: {exception.StackTrace}");
            }
        }

        /// <summary>
        /// Gets the log file path created by this logging API
        /// </summary>
        /// <returns>Returns BIM Definition plugin log file path. Returns empty string if the log file appender is not found in the current configuration</returns>
        public string GetLogFilePath()
        {
            // Reads the default repository, but InitializeLogger configures a repository it
            // creates itself, so this search may not find that appender.
            var logFileAppender = LogManager.GetRepository()
                .GetAppenders()
                .OfType<FileAppender>()
                .FirstOrDefault(fileAppender => fileAppender.Name == "LogFile");

            // The appender name "LogFile" must match the name used in the config file, or this
            // returns an empty string.
            return logFileAppender == null ? string.Empty : logFileAppender.File;
        }

        /// <summary>
        /// Initializes logs folder
        /// </summary>
        private void InitializeLogsFolder()
        {
            var logsDirectory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                LogsFolderPath);
            if (!Directory.Exists(logsDirectory))
            {
                Directory.CreateDirectory(logsDirectory);
            }

            // Store custom property to log4net global configuration context
            GlobalContext.Properties["LogsFolder"] = logsDirectory;
        }

        /// <summary>
        /// Initializes the 3D logger through log4net
        /// </summary>
        private void InitializeLogger()
        {
            try
            {
                var executingAssembly = Assembly.GetExecutingAssembly();
                // The config file name is fixed; it must sit next to this assembly exactly as
                // spelled here.
                var logConfigPath = Path.Combine(Path.GetDirectoryName(executingAssembly.Location), "bimcontent.log4net.confg");

                // If the log config file exists then configure log4net
                if (File.Exists(logConfigPath))
                {
                    var logConfXml = new XmlDocument();
                    // With the resolver set to null, no external resources referenced by the XML
                    // are fetched while loading.
                    logConfXml.XmlResolver = null;
                    using (var logConfStream = File.OpenRead(logConfigPath))
                    {
                        logConfXml.Load(logConfStream);
                    }

                    // <log4net> is the configuration XML node expected by log4net API
                    XmlConfigurator.Configure(
                        LogManager.CreateRepository(executingAssembly, typeof(Hierarchy)),
                        logConfXml["log4net"]);

                    m_loggerImpl = LogManager.GetLogger("BIMDefinitionLogger")?.Logger;
                }
                else
                {
                    m_loggerImpl = null;
                    System.Diagnostics.Trace.WriteLine($"{TraceLogTag} log4net config file not found - using Trace logging only");
                }
            }
            catch (Exception ex)
            {
                m_loggerImpl = null;
                System.Diagnostics.Trace.WriteLine($"{TraceLogTag} [Warning] Failed to initialize log4net: {ex.Message}");
            }
        }
    }
}
