/*
 * Builds and removes the add-in's Inventor ribbon UI: three buttons (Product Definition, MID Form,
 * Error Report), a command category holding them, and a tab and panel on the Part and Assembly
 * ribbons. The constructor creates the button definitions, icons and execute handlers.
 * AddInFirstRun must run after it to place the buttons on the ribbons and record each placement in
 * m_midRibbonControls, which the visibility methods then walk. A click stops Inventor's active
 * command and then raises one of the three public events. Delete removes the category, definitions
 * and tabs by internal name and forgets the recorded controls.
 */
using DynamicContentAddIn.Common.LoginManager;
using DynamicContentAddIn.Common.Properties;
using DynamicContentAddIn.Common.Utils.InventorUtils;
using MID.AddIn.Common.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DynamicContentAddIn.Common.UI
{
    public class RibbonUiCreation
    {
        private readonly string m_addInGuid = string.Empty;
        /// <summary>
        /// Holds one entry per ribbon that received the tab; AddInFirstRun fills it and Delete
        /// empties it. Visibility changes reach only the controls recorded here.
        /// </summary>
        private readonly List<MidRibbonControls> m_midRibbonControls = new List<MidRibbonControls>();
        private readonly Inventor.Application m_inventorApplication;
        public event EventHandler PublishButtonOnClick;
        public event EventHandler MIDFormButtonOnClick;
        public event EventHandler SendReportButtonOnClick;

        private readonly Inventor.ButtonDefinition m_buttonDefProductTemplatePublish;
        private readonly Inventor.ButtonDefinition m_buttonDefMIDForm;
        private readonly Inventor.ButtonDefinition m_buttonDefSendReport;

        /// <summary>
        /// Delete finds these objects again in Inventor's collections by these internal names.
        /// Every button definition name starts with InternalNameButtonDefinition, and Delete relies
        /// on that prefix.
        /// </summary>
        private const string InternalNameRibbonTab = "Autodesk:MID:Ribbon";
        private const string InternalNameCmdCat = "Autodesk:MID:CmdCategory";
        private const string InternalNameButtonDefinition = "Autodesk:MID:Ribbon:ButtonDef";
        private const string InternalNameButtonDefinitionProductPublish = "Autodesk:MID:Ribbon:ButtonDef:Publish";
        private const string InternalNameRibbonPanelPublish = "Autodesk:MID:Ribbon:PanelPublish";
        private const string InternalNameButtonDefinitionMIDForm = "Autodesk:MID:Ribbon:ButtonDef:MIDForm";
        private const string InternalNameButtonDefinitionSendReport = "Autodesk:MID:Ribbon:ButtonDef:SendReport";

        public RibbonUiCreation(string addInGuid, Inventor.Application inventorApplication)
        {
            Logger.Info("Start create Ribbon");
            // Any failure here is only logged, so the object is still built, and button
            // definitions that were not reached before the failure stay null.
            try
            {
                m_addInGuid = addInGuid;
                m_inventorApplication = inventorApplication;
                var controlDefs = m_inventorApplication.CommandManager.ControlDefinitions;

                // All ribbon button
                m_buttonDefProductTemplatePublish = controlDefs.AddButtonDefinition(
                    "Product\nDefinition",
                    InternalNameButtonDefinitionProductPublish,
                    Inventor.CommandTypesEnum.kNonShapeEditCmdType,
                    m_addInGuid,
                    "",
                    "",
                    Type.Missing,
                    Type.Missing,
                    Inventor.ButtonDisplayEnum.kDisplayTextInLearningMode);

                // Product Definition and Error Report pass empty description and tooltip strings
                // to AddButtonDefinition and get their text from the progressive tooltip instead.
                m_buttonDefProductTemplatePublish.ProgressiveToolTip.Description = "Product Definition";
                m_buttonDefProductTemplatePublish.ProgressiveToolTip.ExpandedDescription =
                    "Define constraints for Inventor assembly or part and publish to the Autodesk Construction Cloud";

                m_buttonDefMIDForm = controlDefs.AddButtonDefinition(
                    "MID Form",
                    InternalNameButtonDefinitionMIDForm,
                    Inventor.CommandTypesEnum.kNonShapeEditCmdType,
                    m_addInGuid,
                    "MID Form",
                    "Customize the active model using the form created in MID",
                    Type.Missing,
                    Type.Missing,
                    Inventor.ButtonDisplayEnum.kDisplayTextInLearningMode);

                m_buttonDefSendReport = controlDefs.AddButtonDefinition(
                    "Error\nReport",
                    InternalNameButtonDefinitionSendReport,
                    Inventor.CommandTypesEnum.kNonShapeEditCmdType,
                    m_addInGuid,
                    "",
                    "",
                    Type.Missing,
                    Type.Missing,
                    Inventor.ButtonDisplayEnum.kDisplayTextInLearningMode);

                m_buttonDefSendReport.ProgressiveToolTip.Description = "Error Report";
                m_buttonDefSendReport.ProgressiveToolTip.ExpandedDescription =
                    "Submit an error report with relevant logs and diagnostic detail to help investigate and resolve issues with Informed Design add-in.";
                // Command Category
                var cmdCat = m_inventorApplication.CommandManager.CommandCategories.Add("MID Commands", InternalNameCmdCat, m_addInGuid);
                cmdCat.Add(m_buttonDefProductTemplatePublish);
                cmdCat.Add(m_buttonDefMIDForm);
                cmdCat.Add(m_buttonDefSendReport);
                // Handlers are attached to the definitions, so a click on any ribbon's copy of a
                // button reaches the same handler.
                m_buttonDefProductTemplatePublish.OnExecute += ButtonDefPublishOnExecute;
                m_buttonDefMIDForm.OnExecute += ButtonDefMIDFormOnExecute;
                m_buttonDefSendReport.OnExecute += ButtonDefSendReportOnExecute;
                // Icons match the theme Inventor has active at creation; ApplyTheme can be called
                // again later with another theme name.
                ApplyTheme(m_inventorApplication.ThemeManager.ActiveTheme.Name);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in RibbonUiCreation:", ex);
            }
            Logger.Info("End create Ribbon");
        }

        public void AddInFirstRun()
        {
            try
            {
                // Buttons are placed only in the ribbon interface style; in any other style
                // nothing is added and m_midRibbonControls stays empty.
                if (m_inventorApplication.UserInterfaceManager.InterfaceStyle == Inventor.UserInterfaceStyleEnum.kRibbonInterface)
                {
                    try
                    {
                        // Loop through All Ribbones
                        foreach (Inventor.Ribbon ribbon in m_inventorApplication.UserInterfaceManager.Ribbons)
                        {
                            // Only the Part and Assembly ribbons get the tab, and each gets its
                            // own tab, panel and three controls that share the same definitions.
                            if (ribbon.InternalName == "Part" || ribbon.InternalName == "Assembly")
                            {
                                // MID Ribbon Tab
                                var midRibbonTab = ribbon.RibbonTabs.Add("Informed Design", InternalNameRibbonTab, m_addInGuid, "", false, false);
                                midRibbonTab.KeyTip = "ID";
                                // MID Panel
                                Inventor.RibbonPanel panelPublish = midRibbonTab.RibbonPanels.Add("Open", InternalNameRibbonPanelPublish, m_addInGuid, "", false);
                                // Product Definition Button
                                var productTemplateButton = panelPublish.CommandControls.AddButton(m_buttonDefProductTemplatePublish, true, true, "", false);
                                productTemplateButton.KeyTip = "PD";
                                // MID Form Button
                                var midFormButton = panelPublish.CommandControls.AddButton(m_buttonDefMIDForm, true, true, "", false);
                                midFormButton.KeyTip = "MF";
                                // Send Report Form Button
                                var sendReportButton = panelPublish.CommandControls.AddButton(m_buttonDefSendReport, true, true, "", false);
                                sendReportButton.KeyTip = "SR";
                                // The Product Definition control is not recorded, so the
                                // visibility methods cannot hide it.
                                m_midRibbonControls.Add(new MidRibbonControls
                                {
                                    InternalName = ribbon.InternalName,
                                    Tab = midRibbonTab,
                                    Panel = panelPublish,
                                    MidForm = midFormButton,
                                    SendReport = sendReportButton
                                });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch sits outside the loop, so a failure on one ribbon leaves every
                        // ribbon after it without a tab, and the user is warned once.
                        Logger.Error("Error in AddInFirstRun", ex);
                        System.Windows.Forms.MessageBox.Show("Failed to load Informed Design add-in", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Undoes the constructor and AddInFirstRun in three steps: the command category, then
        /// every control definition whose internal name contains the button prefix
        /// (Autodesk:MID:Ribbon:ButtonDef:Publish matches, for example), then the tab on the Part
        /// and Assembly ribbons.
        /// </summary>
        public void Delete()
        {
            // Delete Command Category
            foreach (Inventor.CommandCategory controlCat in m_inventorApplication.CommandManager.CommandCategories.Cast<Inventor.CommandCategory>()
                .Where(controlCat => controlCat.InternalName.Equals(InternalNameCmdCat)))
            {
                controlCat.Delete();
            }

            // Delete Control Definitions
            foreach (Inventor.ControlDefinition controlDef in m_inventorApplication.CommandManager.ControlDefinitions.Cast<Inventor.ControlDefinition>()
                .Where(controlDef => controlDef.InternalName.Contains(InternalNameButtonDefinition)))
            {
                controlDef.Delete();
            }

            // Delete Ribbons
            foreach (Inventor.Ribbon ribbon in m_inventorApplication.UserInterfaceManager.Ribbons)
            {
                if (ribbon.InternalName == "Part" || ribbon.InternalName == "Assembly")
                {
                    ribbon.RibbonTabs[InternalNameRibbonTab].Delete();
                }
            }

            // The recorded controls belonged to the deleted tabs, so the list is emptied to keep
            // later visibility calls from reaching them.
            m_midRibbonControls.Clear();
        }

        /// <summary>
        /// Shows or hides the Error Report control on every recorded panel.
        /// </summary>
        public void ToggleSendReportButtonVisibility(bool isVisible)
        {
            Inventor.CommandControl func(MidRibbonControls c) => c.SendReport;
            ToggleButtonVisibility(func, isVisible);
        }

        /// <summary>
        /// Enabled is set on the definition, so it applies to every placement of the button at
        /// once; visibility, by contrast, is set per control.
        /// </summary>
        public void SetSendReportButtonEnabled(bool enabled)
        {
            m_buttonDefSendReport.Enabled = enabled;
        }

        public void ToggleMIDFormButtonVisibility(bool isVisible)
        {
            Inventor.CommandControl func(MidRibbonControls c) => c.MidForm;
            ToggleButtonVisibility(func, isVisible);
        }

        private void ToggleButtonVisibility(System.Func<MidRibbonControls, Inventor.CommandControl> selector, bool isVisible)
        {
            foreach (var ribbonControl in m_midRibbonControls)
            {
                selector(ribbonControl).Visible = isVisible;

                // Check if all buttons are hidden, hide the panel if needed
                ribbonControl.Panel.Visible = ribbonControl.Panel.CommandControls.Cast<Inventor.CommandControl>().Any(c => c.Visible);
            }
        }

        /// <summary>
        /// Sets two definitions in one call; the Error Report button is enabled separately through
        /// SetSendReportButtonEnabled.
        /// </summary>
        public void SetButtonsEnabledState(bool isProductDefinitionEnabled, bool isMIDFormEnabled)
        {
            m_buttonDefProductTemplatePublish.Enabled = isProductDefinitionEnabled;
            m_buttonDefMIDForm.Enabled = isMIDFormEnabled;
        }

        public void ApplyTheme(string theme)
        {
            // Only a name equal to DarkTheme, ignoring case, selects the dark icons; any other
            // name gets the light set.
            if (theme.Equals("DarkTheme", StringComparison.OrdinalIgnoreCase))
            {
                m_buttonDefProductTemplatePublish.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.product_definition_dark_16);
                m_buttonDefProductTemplatePublish.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.product_definition_dark_32);
                m_buttonDefMIDForm.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.mid_form_dark_16);
                m_buttonDefMIDForm.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.mid_form_dark_32);
                m_buttonDefSendReport.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.report_error_dark_16);
                m_buttonDefSendReport.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.report_error_dark_32);
            }
            else
            {
                m_buttonDefProductTemplatePublish.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.product_definition_light_16);
                m_buttonDefProductTemplatePublish.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.product_definition_light_32);
                m_buttonDefMIDForm.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.mid_form_light_16);
                m_buttonDefMIDForm.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.mid_form_light_32);
                m_buttonDefSendReport.StandardIcon = AxHostConverter.ImageToPictureDisp(Resources.report_error_light_16);
                m_buttonDefSendReport.LargeIcon = AxHostConverter.ImageToPictureDisp(Resources.report_error_light_32);
            }
        }

        /// <summary>
        /// The click does nothing unless PerformUserAuthentication returns true.
        /// </summary>
        private void ButtonDefPublishOnExecute(Inventor.NameValueMap context)
        {
            if (!LoginManagerService.Instance.PerformUserAuthentication())
            {
                return;
            }

            try
            {
                // Stops any running Inventor command before subscribers act. Exceptions from that
                // call or from the subscribers are logged and shown to the user rather than passed
                // back to Inventor.
                m_inventorApplication.CommandManager.StopActiveCommand();
                PublishButtonOnClick?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in ButtonDefPublishOnExecute", ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same authentication gate and order of steps as the Publish handler, but raises
        /// MIDFormButtonOnClick.
        /// </summary>
        private void ButtonDefMIDFormOnExecute(Inventor.NameValueMap Context)
        {
            if (!LoginManagerService.Instance.PerformUserAuthentication())
            {
                return;
            }

            try
            {
                m_inventorApplication.CommandManager.StopActiveCommand();
                MIDFormButtonOnClick?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in ButtonDefMIDFormOnExecute", ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Holds the shared body for the Error Report click; it raises its event without an
        /// authentication check.
        /// </summary>
        private void ButtonDefSendReportOnExecute()
        {
            try
            {
                m_inventorApplication.CommandManager.StopActiveCommand();
                SendReportButtonOnClick?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in ButtonDefSendReportOnExecute", ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Matches the OnExecute handler signature, ignores the context map and calls the
        /// parameterless overload.
        /// </summary>
        private void ButtonDefSendReportOnExecute(Inventor.NameValueMap Context)
        {
            ButtonDefSendReportOnExecute();
        }

    }
}
