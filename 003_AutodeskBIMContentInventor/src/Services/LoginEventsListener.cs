/*
 * Turns authentication status changes from the A360 login manager into separate logged-in and
 * logged-out events.
 */
using System;
using static AddinNETFramework.A360LoginManager;

namespace Autodesk.BIMContent.Inventor.Services
{
    internal class LoginEventsListener : ILoginEventsListener
    {
        public event EventHandler OnUserLoggedIn;
        public event EventHandler OnUserLoggedOut;

        public void OnAuthStatusChanged(AuthStatusChangeReason reason)
        {
            // Reasons other than the login and logout responses are ignored, and nothing is raised
            // when no handler is subscribed.
            switch (reason)
            {
                case AuthStatusChangeReason.OnLoginResponse:
                    OnUserLoggedIn?.Invoke(this, EventArgs.Empty);
                    break;
                case AuthStatusChangeReason.OnLogoutResponse:
                    OnUserLoggedOut?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
    }
}
