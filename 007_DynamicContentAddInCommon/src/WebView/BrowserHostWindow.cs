/*
 * A WinForms window hosts an embedded browser control, decides its size and placement, and runs
 * file and folder dialogs on its own UI thread for callers on other threads. Construction either
 * reuses the size, location and state cached in a per-window-type context object, when that
 * rectangle still touches a screen, or scales the requested size by the font ratio and centers it
 * on the main window's screen. Closing writes the current geometry back to that context and
 * disposes the browser. Showing the window compares the add-in version with the latest installer
 * version and, on a mismatch, navigates to a bundled local HTML page.
 */
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.InstallerVersions;
using DynamicContentAddIn.Common.DTO;
using DynamicContentAddIn.Common.Properties;
using DynamicContentAddIn.Common.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Threading;

namespace DynamicContentAddIn.Common.WebView
{
    public class BrowserHostWindow : Form, IBrowserHostWindow
    {
        /// <summary>
        /// Windows message sent when the display resolution changes; WndProc watches for it to
        /// re-fit the window.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007E;

        /// <summary>
        /// Handle of the main application window; ResetWindow uses it to choose which screen's
        /// working area the form is centered on.
        /// </summary>
        private readonly IntPtr hWndMain;
        private readonly IEmbeddedWebBrowser embeddedBrowser;
        /// <summary>
        /// Shared per-window-type state from FakeAppContext.GetInstance: FormClosing writes the
        /// geometry into it and the next constructor for the same type reads it back.
        /// </summary>
        private readonly FakeAppContext appContext;
        private IContainer components = null;

        public Dispatcher CurrentDispatcher => embeddedBrowser.CurrentDispatcher;

        public BrowserHostWindowType WindowType { get; private set; }

        public BrowserHostWindow(
            IEmbeddedWebBrowser webBrowser,
            IntPtr mainWindow,
            int initWidth,
            int initHeight,
            BrowserHostWindowType windowType)
        {
            // Sets the 6x13 AutoScaleDimensions that ResizeWindow's ratio math relies on, and
            // wires the FormClosing and Shown handlers.
            InitializeComponent();

            if (webBrowser == null)
            {
                throw new ArgumentNullException("webBrowser");
            }

            hWndMain = mainWindow;

            this.Icon = Resources.autodesk_informed_design_for_inventor_product_icon;
            // Manual placement keeps the Location assigned below, whether cached or from
            // ResetWindow, instead of letting the default start position override it.
            this.StartPosition = FormStartPosition.Manual;

            WindowType = windowType;
            appContext = FakeAppContext.GetInstance(windowType);

            // Cached geometry is reused only if the saved rectangle overlaps some current screen;
            // a window saved on a monitor that is no longer attached fails this check and falls
            // back to ResizeWindow.
            if (appContext.IsAddInWindowStateCached && IsWindowOnScreen(appContext.AddInWindowLocation, appContext.AddInWindowSize))
            {
                this.Size = appContext.AddInWindowSize;
                this.Location = appContext.AddInWindowLocation;
                this.WindowState = appContext.AddInWindowState;
            }
            else
            {
                ResizeWindow(initWidth, initHeight);
            }

            embeddedBrowser = webBrowser;
            // Makes the browser control a child of this form; the browser wrapper itself is
            // disposed explicitly in FormClosing.
            this.Controls.Add(embeddedBrowser.BrowserControl);
        }

        /// <summary>
        /// Typed wrapper over Control.Invoke: it runs the delegate synchronously on the UI thread,
        /// blocks the caller until it finishes, and casts the boxed return value to T.
        /// </summary>
        private T Invoke<T>(Func<T> method) => (T)base.Invoke(method);

        /// <summary>
        /// Width and height are in design-font units and are scaled by the current font ratio. For
        /// example, CurrentAutoScaleDimensions of 9x19.5 gives ratios of 1.5, so 800x600 becomes
        /// 1200x900. ResetWindow then clamps and centers, so the returned size can be smaller than
        /// requested.
        /// </summary>
        public Size ResizeWindow(int width, int height)
        {
            // Off the UI thread, the method re-enters itself through Invoke and returns that
            // call's result.
            if (this.InvokeRequired)
            {
                return this.Invoke(() => ResizeWindow(width, height));
            }

            // The divisors match the AutoScaleDimensions set in InitializeComponent, so at the
            // design font both ratios are 1 and the request passes through unchanged.
            double widthRatio = CurrentAutoScaleDimensions.Width / 6f;
            double heightRatio = CurrentAutoScaleDimensions.Height / 13f;

            this.Width = (int)(width * widthRatio);
            this.Height = (int)(height * heightRatio);
            ResetWindow();

            return this.Size;
        }

        /// <summary>
        /// BeginInvoke posts the close without waiting, so the calling thread does not block on
        /// FormClosing; the posted call then takes the else branch on the UI thread.
        /// </summary>
        public void ThreadSafeClose()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(ThreadSafeClose));
            }
            else
            {
                this.Close();
            }
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public string[] SelectFileDialog(string topFolder, string filter, bool multiSelect)
        {
            return this.Invoke(() =>
            {
                List<string> files = new List<string>();

                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = !string.IsNullOrWhiteSpace(topFolder)
                        && Directory.Exists(topFolder) ? topFolder : "C:\\";
                    openFileDialog.Filter = filter;
                    openFileDialog.FilterIndex = 0;
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.ShowReadOnly = true;
                    openFileDialog.Multiselect = multiSelect;

                    // Passing this as owner makes the dialog modal to this form.
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (var file in openFileDialog.FileNames)
                        {
                            files.Add(file);
                        }
                    }
                }

                return files.ToArray();
            });
        }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public MID.AddIn.Common.Result<SaveToFileDto> SaveToFileDialog(string content, string fileName, string fileLocation, string filter, string title)
        {
            return this.Invoke(() =>
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.InitialDirectory = !string.IsNullOrWhiteSpace(fileLocation) && Directory.Exists(fileLocation) ? fileLocation : "C:\\";
                    saveFileDialog.Filter = filter;
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.OverwritePrompt = true;
                    saveFileDialog.FileName = fileName;
                    if (!string.IsNullOrEmpty(title))
                    {
                        saveFileDialog.Title = title;
                    }

                    var result = saveFileDialog.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            // Write failures are caught and logged here, so they come back as an
                            // Error result instead of propagating through Invoke to the caller.
                            File.WriteAllText(saveFileDialog.FileName, content);
                            return new MID.AddIn.Common.Result<SaveToFileDto>(new SaveToFileDto
                            {
                                Status = DTO.Common.DialogStatus.Success
                            });
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Error in SaveToFileDialog()", ex);
                            return new MID.AddIn.Common.Result<SaveToFileDto>(new SaveToFileDto
                            {
                                Status = DTO.Common.DialogStatus.Error
                            }, ex.Message);
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return new MID.AddIn.Common.Result<SaveToFileDto>(new SaveToFileDto
                        {
                            Status = DTO.Common.DialogStatus.Cancel
                        });
                    }

                    // Reached only for dialog results other than OK and Cancel.
                    return new MID.AddIn.Common.Result<SaveToFileDto>(new SaveToFileDto
                    {
                        Status = DTO.Common.DialogStatus.Error
                    }, "Unknown");
                }
            });
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public MID.AddIn.Common.Result<ReadFromFileDto> ReadFromFileDialog(string fileName, string fileLocation, string filter, string title)
        {
            return this.Invoke(() =>
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = !string.IsNullOrWhiteSpace(fileLocation) && Directory.Exists(fileLocation) ? fileLocation : "C:\\";
                    openFileDialog.Filter = filter;
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.FileName = fileName;
                    if (!string.IsNullOrEmpty(title))
                    {
                        openFileDialog.Title = title;
                    }

                    var result = openFileDialog.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            var content = File.ReadAllText(openFileDialog.FileName);
                            return new MID.AddIn.Common.Result<ReadFromFileDto>(new ReadFromFileDto
                            {
                                Status = DTO.Common.DialogStatus.Success,
                                Content = content
                            });
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Error in ReadFromFileDialog()", ex);
                            return new MID.AddIn.Common.Result<ReadFromFileDto>(new ReadFromFileDto
                            {
                                Status = DTO.Common.DialogStatus.Error
                            }, ex.Message);
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return new MID.AddIn.Common.Result<ReadFromFileDto>(new ReadFromFileDto
                        {
                            Status = DTO.Common.DialogStatus.Cancel
                        });
                    }

                    return new MID.AddIn.Common.Result<ReadFromFileDto>(new ReadFromFileDto
                    {
                        Status = DTO.Common.DialogStatus.Error
                    }, "Unknown");
                }
            });
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public string SelectFolderDialog(string topFolder)
        {
            return this.Invoke(() =>
            {
                string folder = null;

                using (var folderDialog = new FolderBrowserDialog())
                {
                    folderDialog.SelectedPath = !string.IsNullOrWhiteSpace(topFolder)
                        && Directory.Exists(topFolder) ? topFolder : folderDialog.SelectedPath;

                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        folder = folderDialog.SelectedPath;
                    }
                }

                return folder;
            });
        }

        public void NavigateTo(string url)
        {
            embeddedBrowser.NavigateTo(url);
        }

        public void ReloadBrowser()
        {
            embeddedBrowser.ReloadBrowser();
        }

        /// <summary>
        /// These version getters pass straight through to the browser; BrowserHostWindow_Shown uses
        /// both for the version check.
        /// </summary>
        public string GetAddInVersionNumber()
        {
            return embeddedBrowser.GetAddInVersionNumber();
        }

        public string GetApplicationVersionNumber()
        {
            return embeddedBrowser.GetApplicationVersionNumber();
        }

        protected override void WndProc(ref Message msg)
        {
            // After a resolution change, the window is clamped and re-centered in the possibly
            // smaller working area; base.WndProc still runs so default handling continues.
            if (msg.Msg == WM_DISPLAYCHANGE)
            {
                ResetWindow();
            }

            base.WndProc(ref msg);
        }

        /// <summary>
        /// Any overlap counts, so a window that is mostly off-screen still passes if one edge
        /// touches a working area.
        /// </summary>
        private static bool IsWindowOnScreen(Point location, Size size)
        {
            var windowRect = new Rectangle(location, size);
            return Screen.AllScreens.Any(s =>
            {
                return s.WorkingArea.IntersectsWith(windowRect);
            });
        }

        private void ResetWindow()
        {
            // Screen.FromHandle picks the screen that holds the largest part of the main window.
            Rectangle rect = Screen.FromHandle(hWndMain).WorkingArea;

            // Example: in a 1920x1040 working area at (0,0), a 1200x900 window stays 1200x900 and
            // gets left (1920-1200)/2 = 360 and top (1040-900)/2 = 70. A 2000-wide window is
            // clamped to 1920, with left 0.
            int width = Math.Min(this.Width, rect.Width);
            int height = Math.Min(this.Height, rect.Height);

            int left = rect.Left + (rect.Width - width) / 2;
            int top = rect.Top + (rect.Height - height) / 2;

            this.Size = new Size(width, height);
            this.Location = new Point(left, top);
            // Forces Normal so that a maximized or minimized window actually takes the computed
            // bounds.
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The saved values are restored by the next BrowserHostWindow of the same type, if that
        /// rectangle still touches a screen.
        /// </summary>
        private void BrowserHostWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            appContext.AddInWindowSize = this.Size;
            appContext.AddInWindowLocation = this.Location;
            appContext.AddInWindowState = this.WindowState;
            // This flag gates the constructor's reuse of the three values above.
            appContext.IsAddInWindowStateCached = true;
            embeddedBrowser.Dispose();
        }

        /// <summary>
        /// Runs after the form is first shown. It sets the artifacts base URL, then looks up the
        /// latest installer for the current application version; when none is found, the page is
        /// left alone. Any exception is logged and swallowed, so a failed check never blocks the
        /// window.
        /// </summary>
        private void BrowserHostWindow_Shown(object sender, EventArgs e)
        {
            try
            {
                Logger.Info("Start check inventor add-in version");

                string artifactsUrl = WebAppConfiguration.GetArtifactsUrl();
                InstallerVersionsManager.Instance.SetBaseUrl(artifactsUrl);

                string inventorVersion = GetApplicationVersionNumber();
                Logger.Info($"Current Inventor version: {inventorVersion}");

                var installerVersion = InstallerVersionsManager.Instance.GetLatestVersion(AddinType.Inventor, inventorVersion);

                Logger.Info($"Latest add-in for Inventor {inventorVersion} is {installerVersion?.Version}");

                if (installerVersion != null)
                {
                    string versionNumber = GetAddInVersionNumber();

                    Logger.Info($"Current add-in for Inventor {inventorVersion} is {versionNumber}");

                    // Only a non-Equal result changes the page.
                    var compareResult = InstallerVersionsManager.Instance.Compare(versionNumber, installerVersion.Version);
                    if (compareResult != VersionCompareResult.Equal)
                    {
                        Logger.Info($"Current add-in version is {compareResult} than the latest one");

                        string currentFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        // Only Lower picks the older-version page. Any other result that is not
                        // Equal shows the higher-version page.
                        string url = Path.Combine(currentFolder, "Html", compareResult == VersionCompareResult.Lower
                            ? "incompatible.html"
                            : "incompatible_higherVersion.html");

                        embeddedBrowser.NavigateTo(string.Format("file:///{0}", url.TrimStart('/')));

                    }
                }

                Logger.Info("End check inventor add-in version");
            }
            catch (Exception ex)
            {
                Logger.Error("Error in BrowserHostWindow_Shown", ex);
            }
        }

        /// <summary>
        /// Disposes only the components container, which InitializeComponent leaves null; the
        /// browser is handled in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ClientSize 1384x921 is only the starting size; the constructor then replaces it with
        /// either the cached geometry or the ResizeWindow result.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1384, 921);
            Name = "BrowserHostWindow";
            FormClosing += new FormClosingEventHandler(BrowserHostWindow_FormClosing);
            Shown += new EventHandler(BrowserHostWindow_Shown);
            ResumeLayout(false);
        }
    }
}
