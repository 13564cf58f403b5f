/*
 * Two exception types report that processing stopped early, one as aborted and one as canceled.
 * Each constructor chains to the two-argument form, which prefixes the message with a fixed
 * phrase.
 */
using System;
using System.Globalization;

namespace Autodesk.InventorAddins.Common
{
    public class FwCmdAbortedException : System.Exception
    {
        /// <summary>
        /// An empty message still yields the bare prefix "Processing aborted: ".
        /// </summary>
        public FwCmdAbortedException()
            : this(string.Empty)
        {
        }

        public FwCmdAbortedException(string message)
            : this(message, null)
        {
        }

        public FwCmdAbortedException(string message, System.Exception innerException)
            : base(string.Format(CultureInfo.CurrentCulture, "Processing aborted: {0}", message), innerException)
        {
        }
    }

    public class FwCmdCanceledException : System.Exception
    {
        /// <summary>
        /// The default text yields "Processing canceled: by user".
        /// </summary>
        public FwCmdCanceledException()
            : this("by user")
        {
        }

        public FwCmdCanceledException(string message)
            : this(message, null)
        {
        }

        public FwCmdCanceledException(string message, System.Exception innerException)
            : base(string.Format(CultureInfo.CurrentCulture, "Processing canceled: {0}", message), innerException)
        {
        }
    }   
}
