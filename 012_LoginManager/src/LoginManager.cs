/*
 * Implements ILoginManager by delegating login state, user id, server and URL signing to the
 * shared A360LoginManager, and re-raises its login and logout notifications as this class's own
 * events. GetInstance creates one instance lazily. The private constructor wires a
 * LoginEventsListener and registers it under RegisterName. Dispose unregisters it and clears the
 * cached instance, so a later GetInstance builds a fresh one.
 */
using System;

namespace LoginManager
{
    /// A singleton class that manages user login and logout.
    public class LoginManager : DynamicContentAddIn.Common.LoginManager.ILoginManager, IDisposable
    {
        /// <summary>
        /// The application argument is used only when the instance is first created; later calls
        /// return the cached instance and ignore it.
        /// </summary>
        public static DynamicContentAddIn.Common.LoginManager.ILoginManager? GetInstance(Inventor.Application application)
        {
            if (m_instance == null)
            {
                m_instance = new LoginManager(application);
            }

            return m_instance;
        }

        public void Dispose()
        {
            // The null-conditional call lets disposal still detach handlers and clear the cache
            // when no A360LoginManager instance is available.
            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            a360LoginManager?.Unregister(RegisterName);

            if (m_loginEventsListener != null)
            {
                m_loginEventsListener.OnUserLoggedIn -= LoginEventsListener_OnUserLoggedIn;
                m_loginEventsListener.OnUserLoggedOut -= LoginEventsListener_OnUserLoggedOut;
              
                m_loginEventsListener = null;
            }

            // Clears the static cache only if it still refers to this object, so disposing an
            // older instance cannot discard a newer one created by GetInstance.
            if (ReferenceEquals(m_instance, this))
            {
                m_instance = null;
            }
        }

        public string GetOAuth2AccessToken(string scope)
        {
            // A new CWebServicesManager is created on each call; accessToken starts empty and is
            // filled through the ref argument.
            var manager = new Autodesk.WebServices.CWebServicesManager();
            string accessToken = string.Empty;
            
            manager.GetOAuth2AccessToken(ref accessToken);
            
            return accessToken;
        }

        public int GetServer()
        {
            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            return a360LoginManager.GetServer();
        }

        public string GetUserId()
        {
            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            return a360LoginManager.GetUserId();
        }

        public bool IsUserLoggedIn()
        {
            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            return a360LoginManager.IsLoginValid();
        }

        /// <summary>
        /// SignOn is attempted only when no valid login exists. Login validity is then re-read to
        /// judge the outcome: the method returns true if the user was already logged in or sign-on
        /// succeeded, otherwise it raises OnAuthenticationFailed and returns false.
        /// </summary>
        public bool PerformUserAuthentication()
        {
            if (!IsUserLoggedIn())
            {
                var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
                a360LoginManager.SignOn(m_application);
            }

            if (!IsUserLoggedIn())
            {
                OnAuthenticationFailed?.Invoke(this, EventArgs.Empty);
                return false;
            }

            return true;
        }

        public string SignUrlForBrowser(string url, bool isEncoded)
        {
            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            return a360LoginManager.SignUrlForBrowser(url, isEncoded);
        }

        public event EventHandler? OnUserLoggedIn;

        public event EventHandler? OnUserLoggedOut;

        public event EventHandler? OnAuthenticationFailed;

        /// <summary>
        /// Throws ArgumentException on a null application. Handlers are attached before
        /// registration, so notifications are forwarded from the moment the listener is registered.
        /// </summary>
        private LoginManager(Inventor.Application application)
        {
            if (application == null)
            {
                throw new ArgumentException("Invalid arguments. Failed to initialize LoginManager");
            }

            m_application = application;

            m_loginEventsListener = new LoginEventsListener();
            m_loginEventsListener.OnUserLoggedIn += LoginEventsListener_OnUserLoggedIn;
            m_loginEventsListener.OnUserLoggedOut += LoginEventsListener_OnUserLoggedOut;

            var a360LoginManager = AddinNETFramework.A360LoginManager.GetInstance();
            a360LoginManager?.Register(RegisterName, m_loginEventsListener);
        }

        /// <summary>
        /// The event is re-raised with this LoginManager as sender, so subscribers never see the
        /// internal listener.
        /// </summary>
        private void LoginEventsListener_OnUserLoggedIn(object? sender, EventArgs e)
        {
            OnUserLoggedIn?.Invoke(this, EventArgs.Empty);
        }

        private void LoginEventsListener_OnUserLoggedOut(object? sender, EventArgs e)
        {
           OnUserLoggedOut?.Invoke(this, EventArgs.Empty);
        }

        private const string RegisterName = "LoginEventsListener2027";

        private readonly Inventor.Application m_application;
        
        private LoginEventsListener? m_loginEventsListener;

        private static DynamicContentAddIn.Common.LoginManager.ILoginManager? m_instance;
    }
}
