/*
 * Exposes host-side operations to JavaScript running in a browser host window: login state and
 * token, service base URLs, version strings, file and folder operations, native dialogs, queries
 * and export of the active CAD document, and the RFA export history. Most methods write START/END
 * log lines. Those that wrap their work in try/catch report failures through HostAPIResult's
 * ErrorMessage, so the JS side gets a result object instead of an exception. The only state is the
 * six constructor-injected dependencies. Document methods read the application's ActiveDocument
 * afresh on every call, and several check it with the document checker and commit pending BIM
 * panel edits before reading document data.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Update;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Configuration;
using Autodesk.BIMContent.Inventor.Enums;
using Autodesk.BIMContent.Inventor.Models;
using Autodesk.BIMContent.Inventor.Services.DTO;
using Autodesk.BIMContent.Inventor.Utility;
using Autodesk.BIMContent.Inventor.WebView;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Interop;

using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Autodesk.BIMContent.Inventor.Services;

//****************************************************************************
/// <summary>
/// The host API class.
/// </summary>
/// <remarks>
/// Contains an implementation of the <see cref="IHostAPI"/> interface for use when calling methods on the host from JS.
/// </remarks>
public class HostAPI : IHostAPI
{
    #region ----------------- Auto-Properties -----------------

    /// <summary>Gets the export history.</summary>
    ///
    /// <value>The export history.</value>
    public IRFAExportHistoryRepo RFAExportHistory => _rfaExportHistory;

    #endregion

    #region ----------------- Private Members -----------------

    /// <summary>
    /// Application object of the host; the source of ActiveDocument, SoftwareVersion and the
    /// SilentOperation flag used while saving.
    /// </summary>
    private readonly global::Inventor.Application _inventorApp;
    /// <summary>
    /// Provides the native file, save and folder dialogs that JS cannot open itself.
    /// </summary>
    private readonly IBrowserHostWindow _hostWindow;
    private readonly ILoginService _loginService;
    /// <summary>
    /// Backs every RFA export history method below and is also exposed through the RFAExportHistory
    /// property.
    /// </summary>
    private readonly IRFAExportHistoryRepo _rfaExportHistory;
    private readonly ICloudConfigService _cloudConfigService;
    /// <summary>
    /// Decides whether a document is a part or assembly and whether it holds solid geometry; the
    /// document methods below rely on it for their validity checks.
    /// </summary>
    private readonly Autodesk.BIMContent.Inventor.API.Utility.IDocumentChecker _documentChecker;

    #endregion

    #region ----------------- Construction -----------------

    //************************************************************************
    /// <summary>
    /// Create an instance of the <see cref="HostAPI"/> class.
    /// </summary>
    /// <param name="hostWindow">The browser host window.</param>
    /// <param name="loginService">Access to login service and data.</param>
    /// <param name="cloudConfigService"></param>
    /// <param name="rfaExportHistory"></param>
    /// <param name="documentChecker"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public HostAPI(global::Inventor.Application inventorApp,
        IBrowserHostWindow hostWindow, 
        ILoginService loginService,
        ICloudConfigService cloudConfigService,
        IRFAExportHistoryRepo rfaExportHistory,
        Autodesk.BIMContent.Inventor.API.Utility.IDocumentChecker documentChecker)
    {
        // Every dependency is required: a null argument throws ArgumentNullException naming that
        // parameter. Because of this, the members below use the fields without null checks.
        _inventorApp = inventorApp ?? throw new ArgumentNullException(nameof(inventorApp));
        _hostWindow = hostWindow ?? throw new ArgumentNullException(nameof(hostWindow));
        _loginService = loginService ?? throw new ArgumentNullException(nameof(loginService));
        _cloudConfigService = cloudConfigService ?? throw new ArgumentNullException(nameof(cloudConfigService));
        _rfaExportHistory = rfaExportHistory ?? throw new ArgumentNullException(nameof(rfaExportHistory));
        _documentChecker = documentChecker ?? throw new ArgumentNullException(nameof(documentChecker));
    }

    #endregion

    #region ----------------- IHostAPI Implementation -----------------

    /// <inheritdoc/>
    public bool IsUserLoggedIn()
    {
        Logger.Info("START IsUserLoggedIn");
        // Delegates directly to the login service; no caching, so each call reflects the current
        // login state.
        var result = _loginService.IsUserLoggedIn();
        Logger.Info($"START IsUserLoggedIn, result={result}");
        return result;
    }

    /// <inheritdoc/>
    public string GetEnvironment()
    {
        Logger.Info("START GetEnvironment");

        string result = null;
        // Returns null when no user is logged in, so JS can tell "not logged in" apart from any
        // environment code.
        if (_loginService.IsUserLoggedIn())
        {
            var env = _loginService.GetLoginInfo().Environment;
            // Maps the login environment to a short code: Staging gives "stg" and Development
            // gives "dev". Every other value, including production, falls through to "prd".
            if (env == ServerEnvironment.Staging)
            {
                result = "stg";
            }
            else if (env == ServerEnvironment.Development)
            {
                result = "dev";
            }
            else
            {
                result = "prd";
            }
        }

        Logger.Info($"END GetEnvironment, result={result}");
        return result;
    }

    public string GetOAuth2Token()
    {
        Logger.Info("START GetOAuth2Token");

        // The token is only read when a user is logged in, otherwise null is returned. The END log
        // line deliberately carries no value, so the token never reaches the log file.
        var result = _loginService.IsUserLoggedIn() ? _loginService.GetLoginInfo().OAuth2AccessToken : null;
        Logger.Info($"END GetOAuth2Token");
        return result;
    }

    /// <inheritdoc/>
    public string GetDcApiUrl()
    {
        // Returned as configured, with no validation or trailing-slash handling.
        return _cloudConfigService.DCServicesBaseUrl;
    }

    /// <inheritdoc/>
    public string GetIndApiUrl()
    {
        return _cloudConfigService.IndApiBaseUrl;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public string GetApplicationVersionNumber()
    {
        Logger.Info("START GetApplicationVersionNumber");
        // DisplayVersion is truncated to its first four characters, e.g. "2025.1" becomes "2025".
        // A string of four characters or fewer is returned unchanged, and null stays null because
        // the lifted comparison null > 4 is false.
        var version = _inventorApp.SoftwareVersion.DisplayVersion;
        if (version?.Length > 4)
        {
            version = version.Remove(4);
        }

        Logger.Info($"END GetApplicationVersionNumber, result={version}");
        return version;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public string GetAssemblyVersion()
    {
        Logger.Info("START GetAssemblyVersion");
        var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        Logger.Info($"END GetAssemblyVersion, result={version}");
        return version;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public HostAPIResult<bool> DeleteFile(string filePath)
    {
        Logger.Info($"START DeleteFile, filePath={filePath}");
        var result = new HostAPIResult<bool>();
        try
        {
            // A file that does not exist is treated as success: Content becomes true without
            // anything being deleted.
            if (File.Exists(filePath))
            {
                // Attributes are reset to Normal first because File.Delete throws
                // UnauthorizedAccessException on a read-only file.
                File.SetAttributes(filePath, FileAttributes.Normal);
                File.Delete(filePath);
                Logger.Error($"Deleted file {filePath}");
            }
            result.Content = true;
        }
        catch (Exception ex)
        {
            // Any failure, such as a locked file or an invalid path, yields Content false plus the
            // exception message for JS.
            Logger.Error($"Failed to delete file {filePath}", ex);
            result.Content = false;
            result.ErrorMessage = ex.Message;
        }

        Logger.Info($"END DeleteFile, result={result}");
        return result;
    }

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    public HostAPIResult<bool> DeleteFolder(string folderPath)
    {
        Logger.Info($"START DeleteFolder, folderPath={folderPath}");
        var result = new HostAPIResult<bool>();
        try
        {
            // Any exception thrown by the directory deletion is turned into Content false with its
            // message, the same way DeleteFile handles errors.
            FileUtils.DeleteDirectory(folderPath);
            result.Content = true;
        }
        catch (Exception ex)
        {
            Logger.Error($"Failed to delete folder {folderPath}", ex);
            result.Content = false;
            result.ErrorMessage = ex.Message;
        }

        Logger.Info($"END DeleteFolder, result={result}");
        return result;
    }

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    public HostAPIResult<FileContent> FileToBase64String(string filePath)
    {
        Logger.Info($"START FileToBase64String, filePath=" + filePath);
        var result = new HostAPIResult<FileContent>();
        try
        {
            // Reads the whole file into memory. Base64 enlarges it by about a third: every 3 bytes
            // become 4 characters, so a 3 MB file yields roughly 4 MB of text. On failure Content
            // stays null and only ErrorMessage is set.
            var bytes = File.ReadAllBytes(filePath);
            result.Content = new FileContent()
            {
                Name = Path.GetFileName(filePath),
                Base64 = Convert.ToBase64String(bytes)
            };
        }
        catch (Exception ex)
        {
            Logger.Error("Error in FileToBase64String", ex);
            result.ErrorMessage = ex.Message;
        }

        return result;
    }

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    public HostAPIResult<bool> DownloadFileFromUrl(string url, string filePath)
    {
        Logger.Info($"START DownloadFileFromUrl, filePath=" + filePath);
        var result = new HostAPIResult<bool>();
        try
        {
            // The validation throw happens inside the try, so an empty URL comes back as
            // ErrorMessage instead of propagating to JS.
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentException("Download URL must be a valid string", nameof(url));
            }
            var utils = new WebFileUtils();
            // Wait() blocks the calling thread until the download finishes. A failed download
            // surfaces as an AggregateException, whose message is what ends up in ErrorMessage.
            utils.DownloadFileFromSignedUrl(url, filePath).Wait();
            result.Content = true;
        }
        catch (Exception ex)
        {
            result.ErrorMessage = ex.Message;
            Logger.Error("Failed to download file", ex);
        }

        // Content is still false (the bool default) when anything above failed.
        Logger.Info($"END DownloadFileFromUrl, result={result.Content}");
        return result;
    }

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    public HostAPIResult<string> DownloadFileFromUrlWithName(string signedUrl, string fileName)
    {
        Logger.Info("START DownloadFileFromUrlWithName, fileName="+fileName);
        var result = new HostAPIResult<string>();
        try
        {
            if (string.IsNullOrWhiteSpace(signedUrl))
            {
                throw new ArgumentException("Download URL must be a valid string", nameof(signedUrl));
            }
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("File name must be a valid string", nameof(fileName));
            }

            // A fresh temporary directory is created on every call, so downloads of the same file
            // name do not overwrite each other.
            var tempFolderPath = FileUtils.CreateTempDirectory();
            // Trailing separators are trimmed so that appending exactly one separator in the
            // prefix check below gives a consistent folder prefix.
            var tempFolderFullPath = Path.GetFullPath(tempFolderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // GetFullPath resolves ".." segments. A rooted fileName makes Combine return fileName
            // itself, so the resolved target can point anywhere.
            var targetFilePath = Path.GetFullPath(Path.Combine(tempFolderFullPath, fileName));
            // Keeps the resolved target inside the temp folder. With folder C:\T\abc, the name
            // "..\x.dat" resolves to C:\T\x.dat and "D:\x.dat" stays D:\x.dat; neither starts with
            // "C:\T\abc\", so both are rejected. The name "." resolves to the folder itself
            // without the trailing separator and is rejected too. Case is ignored because Windows
            // paths are case-insensitive.
            if (!targetFilePath.StartsWith(tempFolderFullPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File name must refer to a file inside the download folder", nameof(fileName));
            }

            var utils = new WebFileUtils();
            utils.DownloadFileFromSignedUrl(signedUrl, targetFilePath).Wait();
            // JS receives the full path of the downloaded file and uses it for follow-up calls
            // such as FileToBase64String or ExtractZipFileToFolder.
            result.Content = targetFilePath;
        }
        catch (Exception ex)
        {
            result.ErrorMessage = ex.Message;
            Logger.Error("Failed to download file", ex);
        }

        Logger.Info($"END DownloadFileFromUrlWithName, result=" + result.Content);
        return result;
    }

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    public HostAPIResult<string> ExtractZipFileToFolder(string zipFilePath, string targetFolderPath)
    {
        Logger.Info($"START ExtractZipFileToFolder, zipFilePath={zipFilePath}, targetFolderPath={targetFolderPath}");
        var result = new HostAPIResult<string>();
        try
        {
            // Content is whatever folder path the extraction utility reports. Any exception
            // becomes ErrorMessage with Content left null.
            var folderPath = ZipFileUtils.ExtractZipFile(zipFilePath, targetFolderPath);
            result.Content = folderPath;
        }
        catch (Exception ex)
        {
            result.ErrorMessage = ex.Message;
            Logger.Error("Failed to download file", ex);
        }
        Logger.Info("END ExtractZipFileToFolder");
        return result;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public void LogToFile(string message, LogLevel logLevel)
    {
        // Translates the JS log level to the matching Logger call. Any value not listed, including
        // an undefined enum value, is logged as Fatal.
        switch (logLevel)
        {
            case LogLevel.Debug:
                Logger.Debug(message);
                break;
            case LogLevel.Info:
                Logger.Info(message);
                break;
            case LogLevel.Warn:
                Logger.Warn(message);
                break;
            case LogLevel.Error:
                Logger.Error(message);
                break;
            default:
                Logger.Fatal(message);
                break;
        }
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public HostAPIResult<bool> FileExists(string filePath)
    {
        Logger.Info($"START FileExists, filePath={filePath}");
        // This query never fails: File.Exists returns false for a null, invalid or inaccessible
        // path instead of throwing, so ErrorMessage is always null.
        var result = new HostAPIResult<bool> { ErrorMessage = null, Content = File.Exists(filePath) };
        Logger.Info($"END FileExists, result={result}");
        return result;
    }

    /// <inheritdoc/>
    public string[] SelectFile(string initialDirectory, string filterString, bool multiSelect)
    {
        Logger.Info($"START SelectFile, initialDirectory={initialDirectory}, filterString={filterString}, multiSelect={multiSelect}");
        // The dialog is shown by the host window. The returned array is passed through unchanged.
        var result = _hostWindow.SelectFileDialog(initialDirectory, filterString, multiSelect);
        Logger.Info($"END SelectFile");
        return result;
    }

    /// <inheritdoc/>
    public string SaveFileDialog(string initialFileName, string initialDirectory, string filterString)
    {
        Logger.Info($"START SaveFileDialog, initialFileName={initialFileName}, initialDirectory={initialDirectory}, filterString={filterString}");
        // Returns whatever path the host window's save dialog yields. No file is created here.
        var result = _hostWindow.SaveFileDialog(initialFileName, initialDirectory, filterString);
        Logger.Info($"END SaveFileDialog, selectedFile=" + result);
        return result;
    }

    /// <inheritdoc/>
    public string SelectFolder(string initialDirectory)
    {
        Logger.Info($"START SelectFile, initialDirectory={initialDirectory}");
        // Delegates to the host window's folder picker and returns its result unchanged.
        var result = _hostWindow.SelectFolderDialog(initialDirectory);
        Logger.Info($"END SelectFoder, selectedFolder=" + result);
        return result;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public bool OpenFileLocation(string path)
    {
        Logger.Info($"START OpenFileLocation, path: " + path);
        string dir;
        // Returns false when the path names neither an existing file nor an existing directory.
        if (!File.Exists(path) && !Directory.Exists(path))
        {
            Logger.Info($"END OpenFileLocation, result=false");
            return false;
        }

        // Attributes tell a directory apart from a file. For a file, its containing folder is
        // opened instead of the file itself.
        var attr = File.GetAttributes(path);
        if (attr.HasFlag(FileAttributes.Directory))
        {
            dir = path;
        }
        else
        {
            dir = Path.GetDirectoryName(path);
        }

        // GetDirectoryName returns null for a root path, and Directory.Exists(null) is false, so
        // that case also ends with false.
        if (Directory.Exists(dir))
        {
            // UseShellExecute must be true so the shell opens the folder in a file browser; a
            // directory cannot be started as an executable.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
            {
                FileName = dir,
                UseShellExecute = true
            });
            Logger.Info($"END OpenFileLocation, result=true");
            return true;
        }
        
        Logger.Info($"END OpenFileLocation, result=false");
        return false;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public HostAPIResult<DialogResults> ShowMessageBox(string message, string title, MessageBoxButtonTypes buttons, MessageBoxIconTypes icon)
    {
        // Maps the JS button set to the WinForms equivalent. Any unlisted value, including OK
        // itself, falls back to a single OK button.
        MessageBoxButtons messageBoxButtons;
        switch (buttons)
        {
            case MessageBoxButtonTypes.OKCancel:
                messageBoxButtons = MessageBoxButtons.OKCancel;
                break;
            case MessageBoxButtonTypes.RetryCancel:
                messageBoxButtons = MessageBoxButtons.RetryCancel;
                break;
            case MessageBoxButtonTypes.YesNo:
                messageBoxButtons = MessageBoxButtons.YesNo;
                break;
            case MessageBoxButtonTypes.YesNoCancel:
                messageBoxButtons = MessageBoxButtons.YesNoCancel;
                break;
            default:
                messageBoxButtons = MessageBoxButtons.OK;
                break;
        }

        // Critical maps to the WinForms Error icon. Unlisted values show no icon.
        MessageBoxIcon messageBoxIcon;
        switch (icon)
        {
            case MessageBoxIconTypes.Question:
                messageBoxIcon = MessageBoxIcon.Question;
                break;
            case MessageBoxIconTypes.Information:
                messageBoxIcon = MessageBoxIcon.Information;
                break;
            case MessageBoxIconTypes.Warning:
                messageBoxIcon = MessageBoxIcon.Warning;
                break;
            case MessageBoxIconTypes.Critical:
                messageBoxIcon = MessageBoxIcon.Error;
                break;
            default:
                messageBoxIcon = MessageBoxIcon.None;
                break;
        }

        var result = new HostAPIResult<DialogResults> { ErrorMessage = null };
        // MessageBox.Show is modal and blocks this call until the user closes the box.
        var dialogResult = MessageBox.Show(message, title, messageBoxButtons, messageBoxIcon);
        // Only Cancel, Yes and No are mapped explicitly; every other result collapses to OK. With
        // RetryCancel buttons, for example, pressing Retry reaches JS as OK.
        switch (dialogResult)
        {
            case System.Windows.Forms.DialogResult.Cancel:
                result.Content = DialogResults.Cancel;
                break;
            case System.Windows.Forms.DialogResult.Yes:
                result.Content = DialogResults.Yes;
                break;
            case System.Windows.Forms.DialogResult.No:
                result.Content = DialogResults.No;
                break;
            default:
                result.Content = DialogResults.OK;
                break;
        }
        return result;
    }

    /// <inheritdoc/>
    public bool ActiveDocumentContainsSolidGeometry()
    {
        Logger.Info("START ActiveDocumentContainsSolidGeometry");
        // The document is read afresh on each call. Whether it qualifies is left entirely to the
        // document checker; no part/assembly check is made here.
        var activeDoc = (global::Inventor.Document)_inventorApp.ActiveDocument;
        var result = _documentChecker.DocumentContainsSolidGeometry(activeDoc);
        Logger.Info($"END ActiveDocumentContainsSolidGeometry, result={result}");
        return result;
    }

    /// <inheritdoc/>
    public HostAPIResult<BIMAnalyticalEventData> GetBIMAnalyticalEventData()
    {
        var result = new HostAPIResult<BIMAnalyticalEventData>();
        var activeDoc = (global::Inventor.Document)_inventorApp.ActiveDocument;
        // Unlike most methods here, this check throws out of the method instead of being captured
        // in the result's ErrorMessage.
        if (!_documentChecker.DocumentIsPartOrAssembly(activeDoc))
        {
            throw new InvalidOperationException("Active document must be a part or assembly.");
        }

        // Pending BIM panel edits are committed before the document data is read, so what is read
        // afterwards includes them. The ?. skips the step when no panel command exists.
        CeAddInGlobals.BIMPanelCommand?.CommitAndSavePendingChanges();
        
        var ceDocument = new CeDocument(activeDoc, false);

        // Content is the analytical event data built from the wrapped document. ErrorMessage is
        // never set on this path.
        result.Content = BIMAnalyticalEventData.From(ceDocument);
        return result;
    }

    /// <inheritdoc/>
    public HostAPIResult<DocumentFileInfo> GetActiveDocumentInfo()
    {
        Logger.Info("Start GetActiveDocumentInfo");
        var result = new HostAPIResult<DocumentFileInfo>();
        try
        {
            var activeDoc = (global::Inventor.Document)_inventorApp.ActiveDocument;
            // Any failure, including this check, is turned into ErrorMessage by the catch below.
            if (!_documentChecker.DocumentIsPartOrAssembly(activeDoc))
            {
                throw new InvalidOperationException("Fully qualified file path can only be obtained for part or assembly document.");
            }

            // Splits the document's full file name into its directory and its file name with
            // extension.
            result.Content = new DocumentFileInfo
            {
                Location = Path.GetDirectoryName(activeDoc.FullFileName),
                Name = Path.GetFileName(activeDoc.FullFileName)
            };
        }
        catch (Exception ex)
        {
            result.ErrorMessage = ex.Message;
            Logger.Error("Error in GetActiveDocumentInfo", ex);
        }
        // Content is null when the try failed, hence the null-conditional reads in the log line.
        Logger.Info($"END GetActiveDocumentInfo, Name=" + result.Content?.Name + ", Location=" + result.Content?.Location);
        return result;
    }

    /// <inheritdoc/>
    public string GetActiveModelStateName()
    {
        Logger.Info("START GetActiveModelStateName");
        // Reads the model state name from whatever document is active, without the part/assembly
        // check the other document queries make.
        var result = ((global::Inventor.Document)_inventorApp.ActiveDocument).ModelStateName;
        Logger.Info($"END GetActiveModelStateName, result=" + result);
        return result;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public HostAPIResult<RevitClassificationInfo> GetRevitClassification()
    {
        Logger.Info("START GetRevitClassification");
        var result = new HostAPIResult<RevitClassificationInfo>();
        try
        {
            var activeDoc = (global::Inventor.Document)_inventorApp.ActiveDocument;
            if (!_documentChecker.DocumentIsPartOrAssembly(activeDoc))
            {
                throw new InvalidOperationException("Active document must be a part or assembly.");
            }

            // Pending panel edits are committed first, as in GetBIMAnalyticalEventData, before a
            // fresh CeDocument wraps the active document.
            CeAddInGlobals.BIMPanelCommand?.CommitAndSavePendingChanges();

            var doc = new CeDocument(activeDoc, false);
            // Null-conditional reads leave a field null when part of the parameter data is
            // missing. FamilyTypeName is the parameter's inner value converted to a string, or an
            // empty string when that value is null.
            var classification = new RevitClassification
            {
                Behavior = new RevitBehavior
                {
                    TemplateName = doc.ParametersManager?.BehaviorType?.TemplateName,
                    UnitSystem = InventorUtils.GetDocumentUnits(activeDoc)
                },
                Category = new RevitCategory
                {
                    Name = doc.ParametersManager?.RevitCategory?.Name,
                    TypeId = doc.ParametersManager?.RevitCategory?.TypeId,
                    Parameters = doc.ParametersManager?.RevitCategory?.Parameters
                },
                FamilyName = doc.ParametersManager?.RevitFamilyName,
                FamilyTypeName = Convert.ToString(doc.ParametersManager.FamilyTypeNameParameter?.Value?.Value != null ? 
                Convert.ToString(doc.ParametersManager.FamilyTypeNameParameter?.Value?.Value) : string.Empty)
            };
            // Converts the template file name to a display behavior name. An unknown or missing
            // template gives an empty string rather than failing.
            var behavior = GetBehaviorNameFromTemplateFileName(classification.Behavior.TemplateName);
            // The flat info object returned to JS keeps only names plus the validity result that
            // RevitClassification itself computes.
            result.Content = new RevitClassificationInfo
            {
                Behavior = behavior,
                Category = classification.Category.Name,
                FamilyName = classification.FamilyName,
                FamilyTypeName = classification.FamilyTypeName,
                IsValid = classification.IsValid()
            };
        }
        catch (Exception ex)
        {
            // Any failure, such as a non-part document, reaches JS only as ErrorMessage with
            // Content null.
            result.ErrorMessage = ex.Message;
        }
        Logger.Info($"END GetRevitClassification, result={result}");
        return result;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public HostAPIResult<string> ExportActiveDocumentAsBCD()
    {
        Logger.Info("START ExportActiveDocumentAsBCD");
        var result = new HostAPIResult<string>();
        try
        {
            var activeDoc = (global::Inventor.Document)_inventorApp.ActiveDocument;
            // Two checks run in order: document type first, then solid geometry. Each failure ends
            // up in ErrorMessage and no file is written.
            if (!_documentChecker.DocumentIsPartOrAssembly(activeDoc))
            {
                throw new InvalidOperationException("Active document must be a part or assembly.");
            }

            if (!_documentChecker.DocumentContainsSolidGeometry(activeDoc))
            {
                throw new InvalidOperationException("Active document does not contain solid geometry suitable for export.");
            }

            // Pending panel edits are committed before the export data is gathered.
            CeAddInGlobals.BIMPanelCommand?.CommitAndSavePendingChanges();

            // Export data comes from the document manager's current document and its four
            // managers, not from a new CeDocument built from activeDoc as in the methods above.
            var current = CeDocumentManager.Instance.Current;
            var bimDocument = CePackageDataConverter.GetBimDocument(current.ParametersManager, current.ConnectorManager, current.TransformationManager, current.VoidGeometryManager);
            // A fresh temporary folder per export keeps repeated exports from colliding.
            var tempFolderPath = FileUtils.CreateTempDirectory();
            // The output name is the display name with its extension replaced, e.g. "Bracket.ipt"
            // becomes "Bracket.bcd". A name without an extension simply gets ".bcd" appended.
            var filename = Path.ChangeExtension(activeDoc.DisplayName, "bcd");
            var bcdFilePath = Path.Combine(tempFolderPath, filename);
            var exporter = new ExchangeDataExporter(CeAddInGlobals.Server, CADFileFormat.BCD);
            exporter.ExportExchangePackage(activeDoc, bimDocument, bcdFilePath);
            // On success JS receives the full path of the written BCD file.
            result.Content = bcdFilePath;
        }
        catch (Exception ex)
        {
            result.ErrorMessage = ex.Message;
        }

        Logger.Info($"END ExportActiveDocumentAsBCD, result={result}");
        return result;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public bool SaveActiveDocument()
    {
        var doc = _inventorApp.ActiveDocument;
        // With no active document, nothing is saved and false is returned.
        if (doc == null)
        {
            return false;
        }

        // Silent operation suppresses the host's dialogs while saving. The previous value is
        // restored in finally even if Save2 throws, and such an exception then propagates to the
        // caller because there is no catch.
        var originalSilentOperationValue = _inventorApp.SilentOperation;
        _inventorApp.SilentOperation = true;
        try
        {
            ((global::Inventor.Document)_inventorApp.ActiveDocument).Save2(true);
        }
        finally
        {
            _inventorApp.SilentOperation = originalSilentOperationValue;
        }
        return true;
    }

    /// <inheritdoc/>
    public string GetRFAExportHistoryFilePath()
    {
        // Pass-through to the history repository; the path is not checked for existence.
        return _rfaExportHistory.HistoryFilePath;
    }

    /// <inheritdoc/>
    public string GetRFAExportHistoryLogsFolderPath()
    {
        // Pass-through to the repository's logs folder setting.
        return _rfaExportHistory.LogsFolderPath;
    }

    /// <inheritdoc/>
    public HostAPIResult<RFAExportHistoryItem> GetRFAExportHistoryItem(string itemId)
    {
        Logger.Info("START GetRFAExportHistoryItem, itemId=" + itemId);
        var result = new HostAPIResult<RFAExportHistoryItem>
        {
            Content = _rfaExportHistory.Get(itemId)
        };

        // The repository returns null for an unknown id. That is reported as an error message
        // naming the id, with Content left null.
        if (result.Content == null)
        {
            result.ErrorMessage = $"Item with id {itemId} does not exist.";
        }

        Logger.Info($"END GetRFAExportHistoryItem");

        return result;
    }

    /// <inheritdoc/>
    public HostAPIResult<RFAExportHistoryItem[]> GetRFAExportHistoryItems()
    {
        Logger.Info("START GetRFAExportHistoryItems");
        var result = new HostAPIResult<RFAExportHistoryItem[]>
        {
            Content = _rfaExportHistory.GetAll().ToArray()
        };
        Logger.Info($"END GetRFAExportHistoryItems");

        return result;
    }

    /// <inheritdoc/>
    public HostAPIResult<RFAExportHistoryItem> CreateRFAExportHistoryItem(string rfaFileName, string revitVersion)
    {
        Logger.Info($"START CreateRFAExportHistoryItem");
        var result = new HostAPIResult<RFAExportHistoryItem>
        {
            Content = _rfaExportHistory.Create(rfaFileName, revitVersion)
        };
        // The new item's ID is logged. JS passes this ID to the Get, Update, Delete and marker
        // methods that take an itemId.
        Logger.Info($"END CreateRFAExportHistoryItem, itemId=" + result.Content.ID);
        return result;
    }
    /// <inheritdoc/>
    public HostAPIResult<RFAExportHistoryItem> UpdateRFAExportHistoryItem(string itemId, RFAExportHistoryItemUpdate updateData)
    {
        Logger.Info($"START UpdateRFAExportHistoryItem, itemId={itemId}, updateData={updateData}");
        var result = new HostAPIResult<RFAExportHistoryItem>
        {
            Content = _rfaExportHistory.Update(itemId, updateData)
        };

        // A null result from the repository's Update is treated as failure, e.g. for an id that
        // does not exist.
        if (result.Content == null)
        {
            result.ErrorMessage = $"Failed to update item with id {itemId}.";
        }
        Logger.Info($"END UpdateRFAExportHistoryItem");

        return result;
    }

    /// <inheritdoc/>
    public void DeleteRFAExportHistoryItem(string itemId)
    {
        // No result object is returned. Whatever the repository does with an unknown id, or any
        // exception it throws, goes straight to the caller.
        _rfaExportHistory.Delete(itemId);
    }

    /// <inheritdoc/>
    public void DeleteRFAExportHistoryItems()
    {
        // Clears the whole history through the repository, with the same direct pass-through
        // behavior as the single delete.
        _rfaExportHistory.DeleteAll();
    }

    /// <inheritdoc/>
    public string GetRFAExportStartMarker(string itemId)
    {
        // The marker text is produced by the report utility and keyed by the item id. It pairs
        // with the end marker below.
        return RFAExportReportUtils.GetMessageStartMarker(itemId);
    }

    /// <inheritdoc/>
    public string GetRFAExportEndMarker(string itemId)
    {
        // End counterpart of the start marker, produced by the same utility for the same item id.
        return RFAExportReportUtils.GetMessageEndMarker(itemId);
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public void ConsolidateRFAExportLogs(string itemId)
    {
        // The repository receives the item id together with the current log file path, so it can
        // consolidate that item's log output; the start and end markers above are keyed by the
        // same id.
        _rfaExportHistory.ConsolidateLogs(itemId, Logger.GetInstance().GetLogFilePath());
    }

    #endregion

    #region ----------------- Private Methods -----------------

    /// <summary>
    /// Returns the behavior name corresponding to a given behavior templateFileName value.
    /// </summary>
    /// <param name="templateFileName">The behavior templateFileName value e.g. "Generic Model.rft".</param>
    /// <returns>The behavior name e.g. "Generic". Otherwise, an empty string if the name cannot be found.</returns>
    private string GetBehaviorNameFromTemplateFileName(string templateFileName)
    {
        // Null, empty or whitespace-only input returns an empty string before any lookup.
        if (string.IsNullOrWhiteSpace(templateFileName))
        {
            return string.Empty;
        }

        // Define mapping from templateName to behaviorName
        var behaviorNameMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Generic Model ceiling based.rft"] = "Ceiling Based",
            ["Generic Model face based.rft"] = "Face Based",
            ["Generic Model floor based.rft"] = "Floor Based",
            ["Generic Model wall based.rft"] = "Wall Based",
            ["Generic Model roof based.rft"] = "Roof Based",
            ["Generic Model.rft"] = "Generic"
        };

        // Lookup is an exact, case-insensitive match, e.g. "generic model WALL BASED.rft" gives
        // "Wall Based". A name without ".rft", or any unlisted template, gives an empty string.
        // The map is rebuilt on every call.
        return behaviorNameMap.TryGetValue(templateFileName, out var behaviorName) ? behaviorName : string.Empty;
    }

    #endregion
}
