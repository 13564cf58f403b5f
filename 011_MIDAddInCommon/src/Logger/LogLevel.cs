/*
 * Logging severities ordered from Debug to Fatal, exposed to COM.
 */
using System.Runtime.InteropServices;

namespace MID.AddIn.Common.Logger
{
    [ComVisible(true)]
    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
}
