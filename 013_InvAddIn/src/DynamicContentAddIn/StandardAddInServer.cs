using DynamicContentAddIn.Common;
using DynamicContentAddIn.Common.InformedDesignServiceUtils;
using DynamicContentAddIn.Common.LoginManager;
using DynamicContentAddIn.Common.Models;
using DynamicContentAddIn.Common.Services;
using DynamicContentAddIn.Common.UI;
using DynamicContentAddIn.Common.Utils;
using DynamicContentAddIn.Common.WebView;
using InvAddIn.WebView;
using Inventor;
using MID.AddIn.Common;
using MID.AddIn.Common.CerIntegration;
using MID.AddIn.Common.FeatureFlags;
using MID.AddIn.Common.Identity;
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.Utils;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Application = Inventor.Application;
using MessageBox = System.Windows.MessageBox;

namespace DynamicContentAddIn;

[Guid("09ad9427-100c-4ddb-ba26-c06390266906")]
public partial class StandardAddInServer : ApplicationAddInServer
{
    #region Member Variables

    private Application? m_inventorApplication;
    private Win32WindowWrapper? m_win32InventorWindowWrapper;

    private IFeatureFlagsService? featureFlagsService;

    private BrowserHostWindow? midFormHostWindow;

    // ApplicationEvents object
    private SaveAsInfo? m_saveAsInfo;

    public static StandardAddInServer? Instance { get; set; }
    public virtual Application? InventorApplication => m_inventorApplication;

    private string? m_activeTheme;

    private readonly int JsonSerializationMaxDepth = 1024;
    private readonly string? m_logsFolderPath;
    private bool m_enableCDP;
    private CerReporter? m_cerReporter;
    internal static string ClientIdString => AddInGuid(typeof(StandardAddInServer));
    public static bool FirstTime { get; internal set; }
    internal RibbonUiCreation? UpdateInvRibbon { get; private set; }
    public Dispatcher? CurrentDispatcher { get; private set; }

    #endregion

    #region Constructor

    public StandardAddInServer()
    {
        // The default settings apply to every JsonConvert call in the process that does not pass
        // its own settings. That includes the flag values logged in OnFeatureFlagToggled.
        _ = JsonConvert.DefaultSettings = () => new JsonSerializerSettings
        {
            MaxDepth = JsonSerializationMaxDepth
        };

        // AssemblyResolver
        AssemblyResolver.RedirectAssembly("System.Resources.Extensions", new Version("6.0.0"), "cc7b13ffcd2ddd51");
        AssemblyResolver.RedirectAssembly("System.Runtime.CompilerServices.Unsafe", new Version("6.0.0.0"), "b03f5f7f11d50a3a");
        AssemblyResolver.RedirectAssembly("System.Numerics.Vectors", new Version("4.1.4.0"), "b03f5f7f11d50a3a");
        AssemblyResolver.RedirectAssembly("System.Text.Json", new Version("6.0.0.0"), "cc7b13ffcd2ddd51");

        // Logs for the running session go to a fixed folder under the local application data
        // folder.
        m_logsFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Autodesk\MID\Inventor\2027\Logs");
        Logger.InitializeLogsFolder(m_logsFolderPath);
        m_cerReporter = new CerReporter("Informed Design Add-in");
        // Every unhandled exception in the AppDomain is routed to the crash reporter from the
        // moment the add-in is constructed.
        AppDomain.CurrentDomain.UnhandledException += m_cerReporter.HandleUnhandledException;
        // Instance holds the last constructed server. The static accessor has no other guard.
        Instance = this;
    }

    #endregion

    #region ApplicationAddInServer Members

    private void ApplicationEvents_OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
    {
        HandlingCode = HandlingCodeEnum.kEventHandled;

        // If the document is not a supported assembly, any pending Save As state is dropped.
        // Otherwise a later kAfter call for another document could reuse it.
        if (!Context.IsMIDSupportedAssemblyDocument())
        {
            m_saveAsInfo = null;
            return;
        }

        var productDefinitionsService = new ProductDefinitionsRepository();
        // This function is executed multiple times, so m_saveAsInfo is assigned on the first call.
        var afterEvent = EventTimingEnum.kAfter;
        // Save As raises this event twice. The kBefore pass captures the source and destination
        // and asks the user. The kAfter pass reads the same field, so m_saveAsInfo is the only
        // state carried between the two calls.
        if (BeforeOrAfter == EventTimingEnum.kBefore)
        {
            m_saveAsInfo = Context.GetSaveAsInformation();
            if (m_saveAsInfo is not null && productDefinitionsService.AnyProductDefinitions(InventorApplication))
            {
                var messageBoxResult = MessageBox.Show("Would you like to copy the MID product definitions as well?", "Save MID product definitions", MessageBoxButton.YesNo);
                if (messageBoxResult == MessageBoxResult.No)
                {
                    Logger.Info("User click No to stop copying product definitions to destinations");
                    m_saveAsInfo = null;
                }
            }
        }
        else if (BeforeOrAfter == afterEvent)
        {
            // The definitions are copied only after the save has finished. If the user answered No
            // in the kBefore pass, m_saveAsInfo was already cleared and nothing is copied.
            if (m_saveAsInfo is not null && productDefinitionsService.AnyProductDefinitions(InventorApplication))
            {
                Logger.Info("Save " + m_saveAsInfo.SourceFileName + " to " + m_saveAsInfo.DestinationFileName);
                bool isCopyDefinitionSuccess = productDefinitionsService.CopyDefinitions(InventorApplication, m_saveAsInfo);
                Logger.Info($"The result for copying definition is {isCopyDefinitionSuccess}");
            }

            // Set saveAsInfo to null after the copy definitions is done and re-enable save buttons
            m_saveAsInfo = null;
            UpdateButtonsEnabledState();
        }
        else
        {
            // Any other timing value also clears the state, so a stale destination is never
            // reused.
            m_saveAsInfo = null;
        }
    }

    private void ApplicationEvents_OnActivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
    {
        HandlingCode = HandlingCodeEnum.kEventHandled;

        if (BeforeOrAfter != EventTimingEnum.kAfter)
        {
            return;
        }

        // The log configuration, ribbon state and open MID form are refreshed only after
        // activation has finished, and only for supported assemblies. Activating any other
        // document closes the MID form.
        if (((Document)m_inventorApplication!.ActiveDocument).IsMIDSupportedAssemblyDocument())
        {
            Logger.SetupLogConfiguration(m_logsFolderPath);
            UpdateButtonsEnabledState();
            midFormHostWindow?.ReloadBrowser();
        }
        else
        {
            midFormHostWindow?.Close();
        }
    }

    private void ApplicationEvents_OnActivateWebView(WebView WebViewObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
    {
        HandlingCode = HandlingCodeEnum.kEventHandled;

        if (BeforeOrAfter != EventTimingEnum.kAfter)
        {
            return;
        }

        // Close the host window when the home web view becomes active
        if (m_inventorApplication!.ActiveWebView?.InternalName == "homewinforms")
        {
            // Only the MID form window is closed here; a product definition window is modal and
            // owns its own lifetime.
            midFormHostWindow?.Close();
        }
    }

    private void ApplicationEvents_OnApplicationOptionChange(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
    {
        if (BeforeOrAfter == EventTimingEnum.kBefore)
        {
            m_activeTheme = m_inventorApplication!.ThemeManager.ActiveTheme.Name;
        }
        else if (BeforeOrAfter == EventTimingEnum.kAfter)
        {
            // The ribbon theme is reapplied only on a switch between the dark and light themes.
            // Other option changes, or the same theme before and after, leave the ribbon as it is.
            // m_activeTheme is assumed to have been set by an earlier kBefore call.
            if (m_activeTheme!.Equals("DarkTheme", StringComparison.OrdinalIgnoreCase) && m_inventorApplication!.ThemeManager.ActiveTheme.Name.Equals("LightTheme", StringComparison.OrdinalIgnoreCase))
            {
                UpdateInvRibbon!.ApplyTheme(m_inventorApplication.ThemeManager.ActiveTheme.Name);
            }
            else if (m_activeTheme.Equals("LightTheme", StringComparison.OrdinalIgnoreCase) && m_inventorApplication!.ThemeManager.ActiveTheme.Name.Equals("DarkTheme", StringComparison.OrdinalIgnoreCase))
            {
                UpdateInvRibbon!.ApplyTheme(m_inventorApplication.ThemeManager.ActiveTheme.Name);
            }
        }
        HandlingCode = HandlingCodeEnum.kEventHandled;
    }

    private void UpdateButtonsEnabledState()
    {
        if (UpdateInvRibbon is not null && m_inventorApplication is not null)
        {
            var filePath = ((Document?)m_inventorApplication.ActiveDocument)?.FullFileName;
            // The open buttons stay disabled while the active document has no file path, for
            // example before its first save. A null document also disables them.
            var enableOpening = !string.IsNullOrEmpty(filePath);
            UpdateInvRibbon.SetButtonsEnabledState(enableOpening, enableOpening);
        }
    }

    public void ExecuteCommand(int commandID)
    {
    }

    public object? Automation => null;

    #endregion

    #region GetApplicationClientID()

    // The ClientId is to be a unique string used to identify the client application. 
    // The following convention is recommended: 
    //  { Company Name}.{ Product Name}.{ Optional Component Name }.{ Optional Version }
    // ** Because the ClientId is designed to never change, 
    // it is highly recommended that any string containing a version be limited 
    // to the namespace portion of the Id so that it would not have to be 
    // changed as the versions of the application change.

    private static string AddInGuid(Type t)
    {
        var guid = string.Empty;
        try
        {
            var customAttributes =
                t.GetCustomAttributes(typeof(GuidAttribute), false);
            // If the type has no GuidAttribute, the index throws. That error is logged and an
            // empty string is returned as the client id.
            var guidAttribute = customAttributes[0] as GuidAttribute;
            guid = guidAttribute.Value;
        }
        catch (Exception ex)
        {
            Logger.Error("Error in AddInGuid", ex);
        }

        return guid;
    }

    #endregion

    #region Non-Interface Members

    public string? GetApplicationVersionNumber()
    {
        var versionNumber = InventorApplication.SoftwareVersion.DisplayVersion;
        // Only the first four characters are kept. A display version of "2027.1" becomes "2027",
        // while a shorter string is returned unchanged.
        if (versionNumber?.Length > 4)
        {
            versionNumber = versionNumber.Remove(4);
        }

        return versionNumber;
    }

    #endregion

    #region Event Handlers

    private void UpdateInvRibbon_PublishButtonOnClick(object? sender, EventArgs e)
    {
        Logger.Info("Product definition button is clicked");
        var productDefinitionUrl = WebAppConfiguration.GetEndpoints().ProductDefinition;

        using var productDefinition = CreateHostWindow(productDefinitionUrl, 1400, 960, BrowserHostWindowType.ProductDefinition);
        productDefinition.Text = @"Product Definition";

        _ = productDefinition.ShowDialog();
    }

    private void UpdateInvRibbon_SendReportButtonOnClick(object? sender, EventArgs e)
    {
        Logger.Info("Send report button is clicked");
        // The button stays disabled until the report task ends, whether it succeeds or faults.
        // This prevents a second report from being started at the same time.
        UpdateInvRibbon.SetSendReportButtonEnabled(false);
        _ = Task.Run(() => m_cerReporter.SendManualReport()).ContinueWith(task =>
        {
            if (task.IsFaulted)
            {
                Logger.Error("Failed to send manual report", task.Exception);
            }
            // The continuation runs on a pool thread, so the ribbon update is marshalled back
            // through the stored dispatcher.
            CurrentDispatcher.Invoke(DispatcherPriority.Send, (Action)(() => UpdateInvRibbon.SetSendReportButtonEnabled(true)));
        });
    }

    private void UpdateInvRibbon_MIDFormButtonOnClick(object? sender, EventArgs e)
    {
        Logger.Info("MID form button is clicked");

        // Only one MID form is open at a time. A second click brings the existing window to the
        // front.
        if (midFormHostWindow == null)
        {
            var formUrl = WebAppConfiguration.GetEndpoints().MIDForm;
            midFormHostWindow = CreateHostWindow(formUrl, 450, 960, BrowserHostWindowType.MIDForm);
            midFormHostWindow.FormClosed += MidFormHostWindow_FormClosed;
            midFormHostWindow.MinimizeBox = false;
            midFormHostWindow.MaximizeBox = false;
            midFormHostWindow.Text = @"MID Form";
            // The form is modeless and owned by the main window wrapper, unlike the product
            // definition dialog, which blocks until it is closed.
            midFormHostWindow.Show(m_win32InventorWindowWrapper);
        }
        else
        {
            midFormHostWindow.Activate();
        }
    }

    private void MidFormHostWindow_FormClosed(object? sender, FormClosedEventArgs e)
    {
        // The handler is detached and the field is cleared, so the next click builds a new window
        // instead of activating one that has been disposed.
        midFormHostWindow.FormClosed -= MidFormHostWindow_FormClosed;
        midFormHostWindow.Dispose();
        midFormHostWindow = null;
    }

    private void LoginManager_OnUserLoggedIn(object? sender, EventArgs e)
    {
        Logger.Info("User logged in");

        ConnectFeatureFlagsService();
        InformedDesignServiceFactory.InitInformedDesignService();
    }

    private void LoginManager_OnUserLoggedOut(object? sender, EventArgs e)
    {
        Logger.Info("User logged out");

        // Logging out also reconnects the service, without an analytics id, so the flags are
        // fetched again for an anonymous user.
        ConnectFeatureFlagsService();
        InformedDesignServiceFactory.DisposeInformedDesignService();
    }

    #endregion

    #region Helpers

    public string? GetLogsFolderPath()
    {
        return m_logsFolderPath;
    }

    /// <summary>
    /// wrap browserhost window creation
    /// </summary>
    /// <param name="url">the url of the web page</param>
    /// <param name="initWidth">the initial width needed for the host window</param>
    /// <param name="initHeight">the initial height needed for the host window</param>
    /// <param name="browserHostWindowType">the host window type</param>
    private BrowserHostWindow CreateHostWindow(string url, int initWidth, int initHeight, BrowserHostWindowType browserHostWindowType)
    {
        // create the web browser control
        var embeddedWebBrowser = new EmbeddedWebBrowser(url, m_enableCDP);
        // create host window
        var hostWindow = new BrowserHostWindow(embeddedWebBrowser, new IntPtr(m_inventorApplication!.MainFrameHWND), initWidth, initHeight, browserHostWindowType);

        /*
         * register the javascript object once the browser initialization has completed
         */
        embeddedWebBrowser.InitializationCompleted += (theSender, _) =>
        {
            // The host API object is registered only after the bridge reports it is ready. Each
            // window gets its own repositories, and drafts are kept under
            // LocalApplicationData\Autodesk\MID\Drafts.
            if (theSender is IEmbeddedWebBrowser browser)
            {
                var draftFilesSavePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Autodesk", "MID", "Drafts");
                DraftRepository draftRepository = new(draftFilesSavePath);
                ProductDefinitionsRepository productDefinitionsRepository = new();

                var jsApiCommon = new JavaScriptApiCommon(hostWindow, productDefinitionsRepository, draftRepository,
                    m_inventorApplication);

                browser.RegisterJavascriptObject("hostApi", new JavaScriptApi(jsApiCommon));
            }
        };
        return hostWindow;
    }

    /// <summary>
    /// Connects the feature flag service.
    ///
    /// Providing feedback to the user is done twice. Once in connection service (here) and once when
    /// our service provides us the fetched flags by invoking an OnFeatureFlagValueChanged event.
    /// 
    /// In this function we query all the feature flags, so when we call the ConnectFeatureFlagService
    /// we already have the latest data for all the feature flags. And then we use the OnFeatureFlagValueChanged
    /// to provide the feedback for the flags that have been changed since the last fetch.
    /// </summary>
    private void ConnectFeatureFlagsService()
    {
        Logger.Info("Start ConnectFeatureFlagsService");
        try
        {
            // Any previous service is disposed and unsubscribed first, so repeated logins never
            // stack event handlers.
            DisconnectFeatureFlagsService();

            featureFlagsService = FeatureFlagsService.GetInstance();

            var loginManager = LoginManagerService.Instance;
            var ldMobileKey = WebAppConfiguration.GetLdMobileKey();
            var endpoints = WebAppConfiguration.GetEndpoints();
            FeatureFlagsService.ClientStreamUrl = endpoints.LdClientStream ?? FeatureFlagsService.ClientStreamUrl;
            IdentityService.ApiUrl = endpoints.IdentityApi;
            var analyticsId = string.Empty;

            if (loginManager != null && loginManager.IsUserLoggedIn())
            {
                var identityService = IdentityService.GetInstance();

                var server = loginManager.GetServer();
                // Any server other than Production initializes the identity service in its
                // non-production mode.
                identityService.Init(server != Server.Production);

                var userId = loginManager.GetUserId();
                var accessToken = loginManager.GetOAuth2AccessToken(LoginManagerService.OAuth2TokenScopes);

                // This call blocks on the async analytics id lookup. If the lookup fails, the
                // catch block logs the error and the flags are still refreshed in finally.
                analyticsId = identityService.GetAnalyticsIdAsync(userId, accessToken).Result;
            }

            Logger.Info("Initialize featureFlagsService with analyticsId: " + analyticsId);
            // An empty analyticsId is passed through when nobody is logged in.
            featureFlagsService.Init(ldMobileKey, analyticsId);

            featureFlagsService.OnFeatureFlagValueChanged += FeatureFlagsService_OnFeatureFlagValueChanged;
        }
        catch (Exception ex)
        {
            Logger.Error("Failed to connect feature flag service: ", ex);
        }
        finally
        {
            // We want to refresh the on-premise flags regardless if we are logged in or not.
            RefreshAllFeatureFlags();
        }

        Logger.Info("End ConnectFeatureFlagsService");
    }

    /// <summary>
    /// Disconnect the feature flags service.
    /// </summary>
    private void DisconnectFeatureFlagsService()
    {
        if (featureFlagsService != null)
        {
            // The handler is removed before Dispose, so a late change event cannot reach this
            // class through a disposed service.
            featureFlagsService.OnFeatureFlagValueChanged -= FeatureFlagsService_OnFeatureFlagValueChanged;
            featureFlagsService.Dispose();
            featureFlagsService = null;
        }
    }

    /// <summary>
    /// Using reflection we search for all public static constants that belong to the "FeatureFlags"
    /// static class, and for each of those constants we toggle a feature via the OnFeatureFlagToggled
    /// with the value of the static constant as fallback.
    /// </summary>
    private void RefreshAllFeatureFlags()
    {
        Logger.Info("Start RefreshAllFeatureFlags");
        var type = typeof(FeatureFlags);
        // Every public static field of FeatureFlags is treated as a flag. A new constant must also
        // get a case in OnFeatureFlagToggled, or it is only logged.
        var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);

        // The value of each constant in the FeatureFlags class is passed as the default value
        // to the feature flags service.
        foreach (var field in fields)
        {
            var defaultValue = field.GetValue(null);
            // When the service is null, featureFlagValue is null. The bool casts in
            // OnFeatureFlagToggled then throw.
            var featureFlagValue = featureFlagsService?.GetFeatureFlagValue<object>(field.Name, defaultValue);

            // The field name is both the remote key and the switch label, so renaming a constant
            // changes which remote flag it reads.
            OnFeatureFlagToggled(field.Name, featureFlagValue);
        }

        Logger.Info("End RefreshAllFeatureFlags");
    }

    /// <summary>
    /// Based on the flags values try to enable and/or disable addin features.
    /// </summary>
    /// <param name="featureFlagKey"></param>
    /// <param name="newValue"></param>
    private void OnFeatureFlagToggled(string featureFlagKey, object? newValue)
    {
        Logger.Info($"Toggle {featureFlagKey} with new value= {JsonConvert.SerializeObject(newValue)}");
        
        switch (featureFlagKey)
        {            
            case nameof(FeatureFlags.EnableMIDForm):
                // A null value, or a value that is not a bool, makes this cast throw. That applies
                // to both the refresh loop and the change event.
                UpdateInvRibbon?.ToggleMIDFormButtonVisibility((bool)newValue!);
                break;
            case nameof(FeatureFlags.enableCDP):
                // This only affects browsers created after the change, because CreateHostWindow
                // reads the field when it creates a window.
                m_enableCDP = (bool)newValue!;
                break;
            case nameof(FeatureFlags.enableCER):
                UpdateInvRibbon?.ToggleSendReportButtonVisibility((bool)newValue!);
                break;
        }
    }

    private void FeatureFlagsService_OnFeatureFlagValueChanged(object? sender, FeatureFlagEventArgs e)
    {
        Logger.Info($"{e.FeatureFlagData.Key} flag value changed to {JsonConvert.SerializeObject(e.FeatureFlagData.Value)}");
        OnFeatureFlagToggled(e.FeatureFlagData.Key, e.FeatureFlagData.Value);
    }

    #endregion
}
