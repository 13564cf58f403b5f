/*
 * Turns A360LoginManager authentication status changes into plain .NET events: LoggingIn raises
 * OnUserLoggedIn, LoggingOut raises OnUserLoggedOut, and any other reason is ignored.
 */
using System;

namespace LoginManager
{
    /// A class that listerns to login events.
    internal class LoginEventsListener : AddinNETFramework.A360LoginManager.ILoginEventsListener
    {
        public event EventHandler? OnUserLoggedIn;
        public event EventHandler? OnUserLoggedOut;

        /// <summary>
        /// LoginManager registers this listener with A360LoginManager, which calls this method;
        /// each event is raised with no payload and is skipped when it has no subscribers.
        /// </summary>
        public void OnAuthStatusChanged(AddinNETFramework.A360LoginManager.AuthStatusChangeReason reason)
        {
            switch (reason)
            {
                case AddinNETFramework.A360LoginManager.AuthStatusChangeReason.LoggingIn:
                    OnUserLoggedIn?.Invoke(this, EventArgs.Empty);
                    break;
                case AddinNETFramework.A360LoginManager.AuthStatusChangeReason.LoggingOut:
                    OnUserLoggedOut?.Invoke(this, EventArgs.Empty);
                    break;
                default:
                    break;
            }
        }
    }
}
