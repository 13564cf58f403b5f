// Stands in for the host program's sign-in manager (AddinNETFramework.A360LoginManager with its
// listener interface, AuthStatusChangeReason and Server) and Autodesk.WebServices.CWebServicesManager,
// as 012_LoginManager and 003 call them. Signed out until the host signs a user in (SignIn);
// every change is raised to the registered listeners.
using System;
using System.Collections.Generic;
using System.Linq;

namespace AddinNETFramework
{
    public class A360LoginManager
    {
        public interface ILoginEventsListener
        {
            void OnAuthStatusChanged(AuthStatusChangeReason reason);
        }

        public enum AuthStatusChangeReason
        {
            LoggingIn,
            OnLoginResponse,
            LoggingOut,
            OnLogoutResponse,
        }

        public static class Server
        {
            public const int PRODUCTION = 0;
            public const int STAGING = 1;
        }

        static readonly A360LoginManager instance = new A360LoginManager();
        readonly Dictionary<string, ILoginEventsListener> listeners = new Dictionary<string, ILoginEventsListener>();
        string userId, accessToken;
        int server = Server.PRODUCTION;

        public static A360LoginManager GetInstance() => instance;

        public void Register(string name, ILoginEventsListener listener)
        {
            lock (listeners) listeners[name] = listener;
        }

        public void Unregister(string name)
        {
            lock (listeners) listeners.Remove(name);
        }

        public bool IsLoginValid() => userId != null;

        public int GetServer() => server;

        public string GetUserId() => userId ?? string.Empty;

        public string GetOAuth2AccessToken() => accessToken ?? string.Empty;

        // The host's sign-in prompt: no one can answer it here, so the state stays as the host set it.
        public void SignOn(object application)
        {
        }

        public string SignUrlForBrowser(string url, bool isEncoded)
        {
            if (!IsLoginValid()) return url;
            string token = isEncoded ? Uri.EscapeDataString(accessToken) : accessToken;
            return url + (url.Contains("?") ? "&" : "?") + "access_token=" + token;
        }

        // The host signs a user in (or out); the listeners hear of it.
        public void SignIn(string user, string token, int serverKind = Server.PRODUCTION)
        {
            userId = user ?? throw new ArgumentNullException(nameof(user));
            accessToken = token;
            server = serverKind;
            Raise(AuthStatusChangeReason.LoggingIn, AuthStatusChangeReason.OnLoginResponse);
        }

        public void SignOut()
        {
            if (userId == null) return;
            userId = accessToken = null;
            Raise(AuthStatusChangeReason.LoggingOut, AuthStatusChangeReason.OnLogoutResponse);
        }

        void Raise(params AuthStatusChangeReason[] reasons)
        {
            ILoginEventsListener[] current;
            lock (listeners) current = listeners.Values.ToArray();
            foreach (var reason in reasons)
                foreach (var listener in current)
                    listener.OnAuthStatusChanged(reason);
        }
    }
}

namespace Autodesk.WebServices
{
    public class CWebServicesManager
    {
        // The signed-in user's access token; empty when signed out.
        public bool GetOAuth2AccessToken(ref string accessToken)
        {
            accessToken = AddinNETFramework.A360LoginManager.GetInstance().GetOAuth2AccessToken();
            return AddinNETFramework.A360LoginManager.GetInstance().IsLoginValid();
        }
    }
}
