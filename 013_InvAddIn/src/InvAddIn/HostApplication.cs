/*
 * Gives static shortcuts to the host's version number and UI dispatcher, each read again from
 * StandardAddInServer.Instance on every access, so nothing is cached in this class.
 */
using Inventor;
using Application = Inventor.Application;

namespace InvAddIn
{
    internal static class HostApplication
    {
        public static string VersionNumber => DynamicContentAddIn.StandardAddInServer.Instance.GetApplicationVersionNumber();
        public static System.Windows.Threading.Dispatcher CurrentDispatcher
        {
            get
            {
                return DynamicContentAddIn.StandardAddInServer.Instance.CurrentDispatcher;
            }
        }
    }
}
