using System;
using System.Windows.Forms;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Services;
using Autodesk.BIMContent.Inventor.WebView;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    /// The RFA export panel: a web page from the cloud configuration, docked in the host, whose
    /// script reaches the add-in through JavaScriptAPI and its file dialogs through this window.
    /// </summary>
    internal class CeExportRFAWindow : Form, IBrowserHostWindow
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };

        public CeExportRFAWindow(global::Inventor.Application application)
        {
            FormBorderStyle = FormBorderStyle.None;
            ExportHistory = new RFAExportHistoryRepo();
            var server = StandardAddInServer.Instance;
            var hostAPI = new HostAPI(application, this, server.GetLoginService(), server.GetCloudConfigService(), ExportHistory, new DocumentChecker());
            browser.ObjectForScripting = new JavaScriptAPI(hostAPI);
            Controls.Add(browser);
            NavigateTo(server.GetCloudConfigService().RFAExportUrl);
        }

        public IRFAExportHistoryRepo ExportHistory { get; }

        public IntPtr WindowHandle => Handle;

        public void NavigateTo(string url)
        {
            if (!string.IsNullOrEmpty(url))
                browser.Navigate(url);
        }

        public string[] SelectFileDialog(string initialDirectory, string filterString, bool multiSelect)
        {
            using var dialog = new OpenFileDialog { InitialDirectory = initialDirectory, Filter = filterString, Multiselect = multiSelect };
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileNames : new string[0];
        }

        public string SaveFileDialog(string initialDirectory, string initialFileName, string filterString)
        {
            using var dialog = new SaveFileDialog { InitialDirectory = initialDirectory, FileName = initialFileName, Filter = filterString };
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        public string SelectFolderDialog(string initialDirectory)
        {
            using var dialog = new FolderBrowserDialog { SelectedPath = initialDirectory };
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : null;
        }
    }
}
