/*
 * Declares the window that hosts the web view: closing from any thread, file and folder dialogs,
 * navigation, version queries and resizing. The enum names two kinds of hosted window.
 */
using MID.AddIn.Common;
using DynamicContentAddIn.Common.DTO;
using System.Drawing;
using System.Windows.Threading;

namespace DynamicContentAddIn.Common.WebView
{
    public enum BrowserHostWindowType
    {
        ProductDefinition,
        MIDForm,
    }

    public interface IBrowserHostWindow
    {
        /// <summary>
        /// Lets callers marshal work onto the window's own UI thread.
        /// </summary>
        Dispatcher CurrentDispatcher { get; }

        void ThreadSafeClose();

        string[] SelectFileDialog(string topFolder, string filter, bool multiSelect);

        Result<SaveToFileDto> SaveToFileDialog(string content, string fileName, string fileLocation, string filter, string title);

        Result<ReadFromFileDto> ReadFromFileDialog(string fileName, string fileLocation, string filter, string title);

        string SelectFolderDialog(string topFolder);

        void NavigateTo(string url);

        string GetAddInVersionNumber();

        string GetApplicationVersionNumber();

        Size ResizeWindow(int width, int height);
    }
}
