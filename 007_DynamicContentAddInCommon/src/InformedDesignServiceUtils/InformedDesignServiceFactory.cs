/*
 * Keeps one shared InformedDesignService in a static field, created on first request and only when
 * a user is logged in. Initialization disposes any previous instance and builds a new one from the
 * configured API address. The new service uses a token provider that asks the login manager for an
 * access token, and it is initialized at once. Errors are logged rather than thrown, so callers
 * can receive null.
 */
using DynamicContentAddIn.Common.LoginManager;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common.InformedDesignService;
using MID.AddIn.Common.Logger;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace DynamicContentAddIn.Common.InformedDesignServiceUtils
{
    public static class InformedDesignServiceFactory
    {
        private static InformedDesignService m_informedDesignService;

        /// <summary>
        /// Returns null when no user is logged in or creation failed before the field was set. The
        /// field then stays null, so the next call tries initialization again.
        /// </summary>
        public static InformedDesignService GetInformedDesignService()
        {
            if (m_informedDesignService == null)
            {
                InitInformedDesignService();
            }
            return m_informedDesignService;
        }

        public static void InitInformedDesignService()
        {
            Logger.Info("Start InitInformedDesignService");
            try
            {
                // The old instance is disposed and cleared before the login check; if the check
                // then fails, the field stays null.
                m_informedDesignService?.Dispose();
                m_informedDesignService = null;
                ILoginManager loginManager = LoginManagerService.Instance;
                // A missing login manager is treated the same as a logged-out user.
                if (loginManager == null || !loginManager.IsUserLoggedIn())
                {
                    return;
                }
                Uri indApiUri = new Uri(WebAppConfiguration.GetIndApiUrl());
                InformedDesignServiceTokenProvider tokenProvider = new InformedDesignServiceTokenProvider();
                m_informedDesignService = new InformedDesignService(indApiUri, tokenProvider);
                // Runs synchronously with a token that never cancels.
                m_informedDesignService.Initialize(default(CancellationToken));
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to initialize informed design service: ", ex);
            }
            Logger.Info("End InitInformedDesignService");
        }

        /// <summary>
        /// Leaves the field null, so the next GetInformedDesignService call builds a fresh
        /// instance.
        /// </summary>
        public static void DisposeInformedDesignService()
        {
            Logger.Info("Start DisposeInformedDesignService");
            try
            {
                m_informedDesignService?.Dispose();
                m_informedDesignService = null;
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to dispose informed design service: ", ex);
            }
            Logger.Info("End DisposeInformedDesignService");
        }
    }

    internal class InformedDesignServiceTokenProvider : ITokenProvider
    {
        public Task<string> GetTokenAsync(CancellationToken cancellationToken = default)
        {
            // Asks the login manager for a token on every call, using the shared scope string. The
            // returned task is already complete.
            return Task.FromResult(LoginManagerService.Instance.GetOAuth2AccessToken(LoginManagerService.OAuth2TokenScopes));
        }

        /// <summary>
        /// No token is cached in this provider, so there is nothing to clear.
        /// </summary>
        public void InvalidateToken()
        {
        }
    }
}
