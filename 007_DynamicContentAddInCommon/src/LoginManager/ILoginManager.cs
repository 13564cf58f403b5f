using System;

namespace DynamicContentAddIn.Common.LoginManager
{
    /// <summary>
    /// Sign-in state and tokens, with events raised when that state changes.
    /// </summary>
    public interface ILoginManager : IDisposable
    {
        event EventHandler OnUserLoggedIn;

        event EventHandler OnUserLoggedOut;

        event EventHandler OnAuthenticationFailed;

        /// <summary>
        /// returns true if the user is currently logged in, otherwise false.
        /// </summary>
        /// <returns></returns>
        bool IsUserLoggedIn();

        /// <summary>
        /// This function will authenticate the user.
        /// Returns true if user is successfully authenticated, or false otherwise.
        /// </summary>
        /// <returns></returns>
        bool PerformUserAuthentication();

        /// <summary>
        /// Returns the OAuth2 access token for data:search scope.
        /// </summary>
        /// <returns></returns>
        string GetOAuth2AccessToken(string scope);

        string GetUserId();

        int GetServer();

        /// <summary>
        /// isEncoded tells whether url is already encoded.
        /// </summary>
        string SignUrlForBrowser(string url, bool isEncoded);
    }
}
