namespace Autodesk.BIMContent.Inventor.UI
{
    /// <summary>
    /// The browser's error dialog. The browser imports it (using static) but sets and reads
    /// nothing of it, so it is a plain form.
    /// </summary>
    internal class CeErrorDialog : System.Windows.Forms.Form
    {
    }
}
