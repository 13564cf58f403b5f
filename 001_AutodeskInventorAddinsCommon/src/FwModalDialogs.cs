using System.Windows.Forms;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Message boxes the framework shows the user.
    /// </summary>
    public static class FwModalDialogs
    {
        /// <summary>
        /// Shows an error about a subject, such as the file a save failed on, in its caption.
        /// </summary>
        public static void ErrorMessage(string subject, string message)
        {
            MessageBox.Show(message, subject, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
