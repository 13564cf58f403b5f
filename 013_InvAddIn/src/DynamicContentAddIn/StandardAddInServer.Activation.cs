using DynamicContentAddIn.Common.InformedDesignServiceUtils;
using DynamicContentAddIn.Common.LoginManager;
using DynamicContentAddIn.Common.UI;
using Inventor;
using MID.AddIn.Common.Logger;
using MID.AddIn.Common.Utils;
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace DynamicContentAddIn;

public partial class StandardAddInServer
{
    #region ApplicationAddInServer Members

    public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
    {
        Logger.Info("Activating add-in...");

        try
        {
            m_inventorApplication = addInSiteObject.Application;
            FirstTime = firstTime;
            // Ribbon updates from pool threads are marshalled back through the dispatcher of the
            // thread the host activates the add-in on.
            CurrentDispatcher = Dispatcher.CurrentDispatcher;
            m_win32InventorWindowWrapper = new Win32WindowWrapper(m_inventorApplication.MainFrameHWND);

            // The login manager must exist before the ribbon, whose buttons check the login.
            LoginManagerService.Instance = global::LoginManager.LoginManager.GetInstance(m_inventorApplication);
            LoginManagerService.Instance.OnUserLoggedIn += LoginManager_OnUserLoggedIn;
            LoginManagerService.Instance.OnUserLoggedOut += LoginManager_OnUserLoggedOut;

            // The tab is added on every load, since Deactivate removes it and the visibility
            // toggles act only on the controls stored here.
            UpdateInvRibbon = new RibbonUiCreation(ClientIdString, m_inventorApplication);
            UpdateInvRibbon.AddInFirstRun();
            UpdateInvRibbon.PublishButtonOnClick += UpdateInvRibbon_PublishButtonOnClick;
            UpdateInvRibbon.MIDFormButtonOnClick += UpdateInvRibbon_MIDFormButtonOnClick;
            UpdateInvRibbon.SendReportButtonOnClick += UpdateInvRibbon_SendReportButtonOnClick;

            var applicationEvents = m_inventorApplication.ApplicationEvents;
            applicationEvents.OnSaveDocument += ApplicationEvents_OnSaveDocument;
            applicationEvents.OnActivateDocument += ApplicationEvents_OnActivateDocument;
            applicationEvents.OnActivateWebView += ApplicationEvents_OnActivateWebView;
            applicationEvents.OnApplicationOptionChange += ApplicationEvents_OnApplicationOptionChange;

            // The flags decide which optional buttons show; the service is only made for a
            // signed-in user.
            ConnectFeatureFlagsService();
            InformedDesignServiceFactory.InitInformedDesignService();
            UpdateButtonsEnabledState();
        }
        catch (Exception ex)
        {
            // Any failure during startup is logged and shown; later steps may not have run.
            Logger.Error("Error in Activate", ex);
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }

        Logger.Info("Add-in activated.");
    }

    public void Deactivate()
    {
        Logger.Info("Deactivating add-in...");

        midFormHostWindow?.Close();
        DisconnectFeatureFlagsService();
        InformedDesignServiceFactory.DisposeInformedDesignService();

        if (UpdateInvRibbon is not null)
        {
            UpdateInvRibbon.PublishButtonOnClick -= UpdateInvRibbon_PublishButtonOnClick;
            UpdateInvRibbon.MIDFormButtonOnClick -= UpdateInvRibbon_MIDFormButtonOnClick;
            UpdateInvRibbon.SendReportButtonOnClick -= UpdateInvRibbon_SendReportButtonOnClick;
            UpdateInvRibbon.Delete();
            UpdateInvRibbon = null;
        }

        if (LoginManagerService.Instance is not null)
        {
            LoginManagerService.Instance.OnUserLoggedIn -= LoginManager_OnUserLoggedIn;
            LoginManagerService.Instance.OnUserLoggedOut -= LoginManager_OnUserLoggedOut;
            LoginManagerService.Instance.Dispose();
            LoginManagerService.Instance = null;
        }

        if (m_inventorApplication is not null)
        {
            var applicationEvents = m_inventorApplication.ApplicationEvents;
            applicationEvents.OnSaveDocument -= ApplicationEvents_OnSaveDocument;
            applicationEvents.OnActivateDocument -= ApplicationEvents_OnActivateDocument;
            applicationEvents.OnActivateWebView -= ApplicationEvents_OnActivateWebView;
            applicationEvents.OnApplicationOptionChange -= ApplicationEvents_OnApplicationOptionChange;

            // A host that is not a COM server hands over a plain object, which has nothing to
            // release.
            if (Marshal.IsComObject(m_inventorApplication))
            {
                Marshal.ReleaseComObject(m_inventorApplication);
            }
            m_inventorApplication = null;
        }

        if (m_cerReporter is not null)
        {
            AppDomain.CurrentDomain.UnhandledException -= m_cerReporter.HandleUnhandledException;
            m_cerReporter.Dispose();
            m_cerReporter = null;
        }

        m_win32InventorWindowWrapper = null;
        CurrentDispatcher = null;

        GC.Collect();
        GC.WaitForPendingFinalizers();

        Logger.Info("Add-in deactivated.");
    }

    #endregion
}
