using System;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.Inventor.Services
{
    /// <summary>
    /// Service responsible for managing user's authentication and authorization with Autodesk accounts service.
    /// </summary>
    internal class LoginService : ILoginService, IDisposable
    {
        #region Private Fields

        private LoginEventsListener? m_loginEventsListener;

        #endregion

        #region Public Events

        public event EventHandler OnUserLoggedIn;
        public event EventHandler OnUserLoggedOut;

        #endregion

        #region Constructor

        /// <summary>
        ///     Default constructor, which registers events.
        /// </summary>
        public LoginService()
        {
            m_loginEventsListener = new LoginEventsListener();
            m_loginEventsListener.OnUserLoggedIn += LoginEventsListener_OnUserLoggedIn;
            m_loginEventsListener.OnUserLoggedOut += LoginEventsListener_OnUserLoggedOut;

            // The name "LoginEventsListener" must match the one passed to Unregister in Dispose.
            AddinNETFramework.A360LoginManager.GetInstance()?.Register("LoginEventsListener", m_loginEventsListener);
        }

        #endregion

        /// <summary>
        /// Determines whether a user is logged in to Autodesk account.
        /// </summary>
        /// <returns>True, if user is logged in; otherwise false.</returns>
        public bool IsUserLoggedIn()
        {
            // Make sure that they are logged in with Inventor
            return AddinNETFramework.A360LoginManager.GetInstance().IsLoginValid();
        }

        /// <summary>
        /// Gets the login details of logged in user.
        /// </summary>
        /// <returns> Instance of <see cref="LoginInfo"/> when user is logged in to Autodesk account; otherwise null.</returns>
        public LoginInfo? GetLoginInfo()
        {
            if (!IsUserLoggedIn())
            {
                return null;
            }

            var serverEnvironment = GetEnvironment();
            var oAuth2AccessToken = GetOAuth2AccessToken();
            var userId = GetUserId();

            return new LoginInfo(serverEnvironment, userId, oAuth2AccessToken);
        }

        /// <summary>
        /// Gets the <see cref="ServerEnvironment"/> on which the user is logged in.
        /// </summary>
        /// <returns>Current server environment</returns>
        public ServerEnvironment GetEnvironment()
        {
            var currentEnvironment = AddinNETFramework.A360LoginManager.GetInstance().GetServer();
            return currentEnvironment switch
            {
                AddinNETFramework.A360LoginManager.Server.PRODUCTION => ServerEnvironment.Production,
                AddinNETFramework.A360LoginManager.Server.STAGING => ServerEnvironment.Staging,
                _ => ServerEnvironment.Development,
            };
        }

        /// <summary>
        /// Gets the unique identifier of a logged in user.
        /// </summary>
        /// <returns>Unique identifier</returns>
        private string GetUserId()
        {
            return AddinNETFramework.A360LoginManager.GetInstance().GetUserId();
        }

        /// <summary>
        /// Gets the OAuth2 access token of logged in user.
        /// </summary>
        /// <returns>OAuth2 access token</returns>
        private string GetOAuth2AccessToken()
        {
            return AddinNETFramework.A360LoginManager.GetInstance().GetOAuth2AccessToken();
        }

        #region IDisposable

        /// <summary>
        ///     Releases all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Protected implementation of Dispose pattern.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Unregisters by the same name used at registration, then detaches handlers so the
            // listener no longer raises this service's events.
            AddinNETFramework.A360LoginManager.GetInstance()?.Unregister("LoginEventsListener");
            if (m_loginEventsListener != null)
            {
                m_loginEventsListener.OnUserLoggedIn -= LoginEventsListener_OnUserLoggedIn;
                m_loginEventsListener.OnUserLoggedOut -= LoginEventsListener_OnUserLoggedOut;
                m_loginEventsListener = null;
            }
        }

        #endregion

        #region LoginEvents
        /// <summary>
        /// Re-raises the event with this service as sender and empty args; the listener's own args
        /// are not passed on.
        /// </summary>
        private void LoginEventsListener_OnUserLoggedIn(object sender, EventArgs e)
        {
            OnUserLoggedIn?.Invoke(this, EventArgs.Empty);
        }

        private void LoginEventsListener_OnUserLoggedOut(object sender, EventArgs e)
        {
            OnUserLoggedOut?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
