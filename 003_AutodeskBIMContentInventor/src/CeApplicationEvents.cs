/*
 * Connects the add-in's BIM bookkeeping to the Inventor host by handling its application,
 * assembly, part and document events. The constructor subscribes every handler, starts watching
 * the active document and turns the Enabled flag on. Dispose clears the flag and removes each
 * subscription. The document-related handlers create and remove the per-document data and UI
 * managers kept by CeDocumentManager, re-serialize BIM data on save and on model updates, and keep
 * geometry references, transformation elements, connectors and ribbon state in step with edits.
 * Shared state includes the watched document field, which several handlers read, and a replace set
 * plus a stashed subcategory that carry information from the before phase of an occurrence change
 * to its after phase.
 */
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.ConnectorRequest;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;
using MID.Inventor.Common.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using stdole;

namespace Autodesk.BIMContent.Inventor
{
    class CeApplicationEvents : System.IDisposable
    {
        #region Members

        /// <summary>
        /// Host application, used to reach its event sources, color schemes, interface style and
        /// built-in command definitions.
        /// </summary>
        private readonly global::Inventor.Application application;

        /// <summary>
        /// The event source objects are kept in fields so that Dispose can unsubscribe from the
        /// same objects the constructor subscribed to.
        /// </summary>
        private global::Inventor.PartEvents partEvents;
        private global::Inventor.AssemblyEvents assemblyEvents;
        private global::Inventor.ApplicationEvents applicationEvents;
        private global::Inventor.DocumentEvents documentEvents;

        /// <summary>
        /// Document whose DocumentEvents are currently hooked. Only WatchDocument assigns it. The
        /// surface-body, option-change, delete and document-change handlers all act on this
        /// document, not on the event's own document argument.
        /// </summary>
        private global::Inventor.Document document;

        /// <summary>
        /// Set from outside through SetPendingReplaceSet. This class only checks whether it is
        /// null: a non-null value arms the occurrence-change handler to stash a subcategory, and it
        /// is cleared again after one before-phase occurrence event.
        /// </summary>
        private SelectSet pendingReplaceSet;
        /// <summary>
        /// Subcategory taken from a deleted occurrence in the before phase of OnOccurrenceChange,
        /// waiting to be given to the occurrence that arrives in the after phase. It stays set
        /// until a subcategory with a matching name is found.
        /// </summary>
        private CeSubCategoryInfo subCategoryToReplaceElement;

        /// <summary>
        /// Bit mask applied to the change reasons in OnDocumentChange. Only reasons whose bits fall
        /// inside it are compared, and the comparisons are equality tests, so a change counts as
        /// one type only when no other masked bit is set.
        /// </summary>
        private const int reasonForChangeMask = 4088;

        #endregion

        #region Methods

        /// <summary>
        /// Subscribes the application, assembly and part event handlers first, then hooks the
        /// current active document, which may be null when nothing is open, and only then sets
        /// Enabled. Until Enable runs, every handler that is gated on Enabled returns not-handled.
        /// </summary>
        public CeApplicationEvents(global::Inventor.Application application)
        {
            this.application = application;
            applicationEvents = application.ApplicationEvents;
            applicationEvents.OnActivateDocument += ApplicationEvents_OnActivateDocument;
            applicationEvents.OnCloseDocument += ApplicationEvents_OnCloseDocument;
            applicationEvents.OnNewDocument += ApplicationEvents_OnNewDocument;
            applicationEvents.OnSaveDocument += ApplicationEvents_OnSaveDocument;
            applicationEvents.OnDocumentChange += ApplicationEventsSink_OnDocumentChange;
            applicationEvents.OnNewEditObject += ApplicationEvents_OnNewEditObject;
            applicationEvents.OnApplicationOptionChange += ApplicationEvents_OnApplicationOptionChange;
            assemblyEvents = application.AssemblyEvents;
            assemblyEvents.OnOccurrenceChange += AssemblyEvents_OnOccurrenceChange;
            partEvents = application.PartEvents;
            partEvents.OnSurfaceBodyChanged += OnSurfaceBodyChange;
            WatchDocument(application.ActiveDocument);
            Enable();
        }

        /// <summary>
        /// Deletions are watched on the active document, which the surface-body and option handlers
        /// read.
        /// </summary>
        private void WatchDocument(global::Inventor.Document activeDocument)
        {
            // Detaches the old document's OnDelete handler before switching documents, so that at
            // most one document's delete event is wired to this object. Passing null leaves
            // nothing hooked and clears the watched document.
            if (documentEvents != null)
                documentEvents.OnDelete -= DocumentEvents_OnDelete;
            document = activeDocument;
            documentEvents = activeDocument?.DocumentEvents;
            if (documentEvents != null)
                documentEvents.OnDelete += DocumentEvents_OnDelete;
        }

        /// <summary>
        /// Arms the occurrence-replace flow. The next before-phase occurrence change consumes and
        /// clears the set, whether or not a subcategory is found.
        /// </summary>
        public void SetPendingReplaceSet(SelectSet set)
        {
            pendingReplaceSet = set;
        }

        /// <summary>
        /// Runs whether or not Enabled is set. Only the after phase with a Document as the edit
        /// object gets past the early returns, and both remaining branches report the event as
        /// handled.
        /// </summary>
        private void ApplicationEvents_OnNewEditObject(object EditObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // This local shadows the watched-document field, so nothing in this handler reads or
            // changes that field.
            var document = EditObject as global::Inventor.Document;

            if (document == null)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // The before phase is ignored because the new edit target becomes current only after
            // the switch.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // When the edit target is the top-level active document, commands are temporarily
            // re-enabled. The BIM properties view is then switched according to
            // CeUtils.DocumentInPrimaryState, but only if the active document already has a UI
            // manager.
            if (document == CeAddInGlobals.ActiveDocument)
            {
                CeCommandsManager.Instance.TempEnableCommands(true);

                CeDocumentUIManager cpDocumentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);

                if (cpDocumentUIManager != null)
                {
                    bool documentIsInPrimaryState = CeUtils.DocumentInPrimaryState();
                    CeDocumentManager.Instance.DisableBIMPropertiesView(documentIsInPrimaryState);
                }

                HandlingCode = HandlingCodeEnum.kEventHandled;
            }
            else
            {
                // Any other document as edit target, such as a component being edited in place,
                // temporarily disables the commands. DisableBIMPropertiesView is called with false
                // regardless of the document's state.
                CeCommandsManager.Instance.TempEnableCommands(false);

                CeDocumentUIManager cpDocumentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);

                if (cpDocumentUIManager != null)
                    CeDocumentManager.Instance.DisableBIMPropertiesView(false);

                HandlingCode = HandlingCodeEnum.kEventHandled;
            }
        }

        /// <summary>
        /// Reloads every add-in ribbon icon after the user changes application options, so the
        /// icons follow the current color scheme and interface style. The before phase returns
        /// straight away with handled already set.
        /// </summary>
        private void ApplicationEvents_OnApplicationOptionChange(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventHandled;

            if (BeforeOrAfter == EventTimingEnum.kBefore)
                return;

            // The two color-scheme enums pass through int casts before being handed to the
            // resource utility, which picks the resource template path. Every icon path below is
            // then built by formatting a resource name into that template.
            var iconsColor = (int)application.ColorSchemes.IconsColor;
            var appFrameColor = (int)application.ColorSchemes.ApplicationFrameColor;

            CeAddInGlobals.ResourceTemplatePath = Common.ResourceUtils.GetCorrectResourceScheme((IconsColorTypeEnum)iconsColor, (ApplicationFrameColorTypeEnum)appFrameColor);
            int standardIconSize = 16;
            // Standard icons are 16 pixels. Large icons are 32 pixels with the classic interface
            // and 24 pixels otherwise, so an Icon resource named 32x32 is requested at 24 by 24
            // outside the classic style.
            int largeIconSize = application.UserInterfaceManager.InterfaceStyle == UserInterfaceStyleEnum.kClassicInterface ? 32 : 24;

            // Update BIM Connector Commands

            // CableTrayConnector
            var cableTrayStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_CableTrayConnector_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            // Each connector and BIM command follows the same pattern: load the .ico resource at
            // the requested size, convert it to a bitmap, wrap it as a picture object for the COM
            // button definition, then assign it to the button fetched from CeUIManager by its
            // command constant.
            var cableTrayLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_CableTrayConnector_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var cableTrayConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ConnectorCableTrayCommand];
            cableTrayConnectorButtonDefinition.StandardIcon = cableTrayStandardIconDisp;
            cableTrayConnectorButtonDefinition.LargeIcon = cableTrayLargeIconDisp;

            // ConduitConnector
            var conduitStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ConduitConnector_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var conduitLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ConduitConnector_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var conduitConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ConnectorConduitCommand];
            conduitConnectorButtonDefinition.StandardIcon = conduitStandardIconDisp;
            conduitConnectorButtonDefinition.LargeIcon = conduitLargeIconDisp;

            // DuctConnector
            var ductStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_DuctConnector_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var ductLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_DuctConnector_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var ductConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ConnectorDuctCommand];
            ductConnectorButtonDefinition.StandardIcon = ductStandardIconDisp;
            ductConnectorButtonDefinition.LargeIcon = ductLargeIconDisp;

            // PipeConnector
            var pipeStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_PipeConnector_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var pipeLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_PipeConnector_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var pipeConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ConnectorPipeCommand];
            pipeConnectorButtonDefinition.StandardIcon = pipeStandardIconDisp;
            pipeConnectorButtonDefinition.LargeIcon = pipeLargeIconDisp;

            // ElectricalConnector
            var electricalStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ElectricalConnector_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var electricalLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ElectricalConnector_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var electricConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ConnectorElectricalCommand];
            electricConnectorButtonDefinition.StandardIcon = electricalStandardIconDisp;
            electricConnectorButtonDefinition.LargeIcon = electricalLargeIconDisp;

            // BIMProperties
            var bimPropertiesStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_BIMProperties_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var bimPropertiesLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_BIMProperties_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var bimPropertiesButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMPropertiesCommand];
            bimPropertiesButtonDefinition.StandardIcon = bimPropertiesStandardIconDisp;
            bimPropertiesButtonDefinition.LargeIcon = bimPropertiesLargeIconDisp;

            // BIMExportBCD
            var exportBIMBCDStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ExportBldgComponents_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var exportBIMBCDLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ExportBldgComponents_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var exportBIMBCDButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMExportBCDCommand];
            exportBIMBCDButtonDefinition.StandardIcon = exportBIMBCDStandardIconDisp;
            exportBIMBCDButtonDefinition.LargeIcon = exportBIMBCDLargeIconDisp;

            // BIMExportRFA
            var exportBIMRFAStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ExportRFA_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var exportBIMRFALargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_ExportRFA_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var exportBIMRFAButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMExportRFACommand];
            exportBIMRFAButtonDefinition.StandardIcon = exportBIMRFAStandardIconDisp;
            exportBIMRFAButtonDefinition.LargeIcon = exportBIMRFALargeIconDisp;

            // BIMWorkPoint
            var bimWorkPointStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_InsertionPoint_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var bimWorkPointLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_INV_BIMExchange_InsertionPoint_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var bimWorkPointButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMWorkPointCommand];
            bimWorkPointButtonDefinition.StandardIcon = bimWorkPointStandardIconDisp;
            bimWorkPointButtonDefinition.LargeIcon = bimWorkPointLargeIconDisp;

            // BIMPlacementPlane
            var bimPlacementPlaneStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.INV_BIMExchange_PlacementPlane_16x16)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var bimPlacementPlaneLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.INV_BIMExchange_PlacementPlane_32x32)), new Size(largeIconSize, largeIconSize)).ToBitmap());

            var bimPlacementPlaneButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand];
            bimPlacementPlaneButtonDefinition.StandardIcon = bimPlacementPlaneStandardIconDisp;
            bimPlacementPlaneButtonDefinition.LargeIcon = bimPlacementPlaneLargeIconDisp;

            // BIMVoidBody
            var bimVoidBodyStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new System.Drawing.Bitmap(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_VoidBody_Small))));
            // The void-body icons are loaded as plain bitmaps without a requested size, so their
            // pixel size comes from the files and not from standardIconSize or largeIconSize.
            var bimVoidBodyLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new System.Drawing.Bitmap(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_VoidBody_Big))));

            var bimVoidBodyButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMVoidBodyCommand];
            bimVoidBodyButtonDefinition.StandardIcon = bimVoidBodyStandardIconDisp;
            bimVoidBodyButtonDefinition.LargeIcon = bimVoidBodyLargeIconDisp;

            // BIMVoidBody UCSCommand
            var definition = (ButtonDefinition)application.CommandManager.ControlDefinitions["PartUCSCmd"];
            // The UCS command does not use its own resource. It copies both icons from the
            // built-in part UCS command and throws if that command definition comes back null,
            // which stops the icon updates that follow it.
            if (definition is null)
            {
                throw new System.ArgumentNullException("Failed to get UCS built in command");
            }
            var UCSButtonDefinition = CeUIManager.Instance[CeModelerConstants.BIMUCSCommand];
            UCSButtonDefinition.StandardIcon = definition.StandardIcon;
            UCSButtonDefinition.LargeIcon = definition.LargeIcon;

            // Contextual contextualAddConnectorButtonDefinition
            var contextualAddConnectorStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_AddConnector)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            // The contextual connector commands get only a standard icon, at the 16-pixel size.
            // Their large icons are left as they were.
            var contextualAddConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ContextualAddConnectorCommand];
            contextualAddConnectorButtonDefinition.StandardIcon = contextualAddConnectorStandardIconDisp;

            // Contextual contextualEditConnectorButtonDefinition
            var contextualEditConnectorStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_EditConnector)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var contextualEditConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ContextualEditConnectorCommand];
            contextualEditConnectorButtonDefinition.StandardIcon = contextualEditConnectorStandardIconDisp;

            // Contextual contextualDeleteConnectorButtonDefinition
            var contextualDeleteConnectorStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new Icon(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_DeleteConnector)), new Size(standardIconSize, standardIconSize)).ToBitmap());
            var contextualDeleteConnectorButtonDefinition = CeUIManager.Instance[CeModelerConstants.ContextualDeleteConnectorCommand];
            contextualDeleteConnectorButtonDefinition.StandardIcon = contextualDeleteConnectorStandardIconDisp;

            // Contextual contextualRemoveMIDParametersButtonDefinition
            var contextualRemoveMIDParametersStandardIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new System.Drawing.Bitmap(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_clear_bim_definition_16x16))));
            // The clear-definition command also uses bitmaps at their file size, for both its
            // standard and large icons.
            var contextualRemoveMIDParametersLargeIconDisp = MID.Inventor.Common.Utils.AxHostPictureConverter.ImageToPictureDisp(new System.Drawing.Bitmap(Common.ResourceUtils.GetResPath(string.Format(CeAddInGlobals.ResourceTemplatePath, Resources.RES_Emb_clear_bim_definition_32x32))));

            var contextualRemoveMIDParametersButtonDefinition = CeUIManager.Instance[CeModelerConstants.ContextualRemoveMIDParametersCommand];
            contextualRemoveMIDParametersButtonDefinition.StandardIcon = contextualRemoveMIDParametersStandardIconDisp;
            contextualRemoveMIDParametersButtonDefinition.LargeIcon = contextualRemoveMIDParametersLargeIconDisp;

            // Update tree context menu resources
            var uiManager = CeDocumentManager.Instance.GetDocumentUIManager(document);
            // The browser context menu is refreshed for the watched document only, and only when
            // that document already has a UI manager. Other open documents keep their previous
            // resources.
            if (uiManager != null)
                uiManager.UpdateResources(CeDocumentManager.Instance[document].ConnectorManager, CeDocumentManager.Instance[document].VoidGeometryManager);
        }

        #region Events

        /// <summary>
        /// Gate read by the activate, close, new, save, document-change and surface-body handlers.
        /// The edit-object, option-change, occurrence-change and delete handlers ignore it.
        /// </summary>
        public bool Enabled { get; private set; }

        public void Enable()
        {
            this.Enabled = true;
        }

        public void Disable()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// Only parts and assemblies are processed. Activating any other document type, or the
        /// before phase, leaves the watched document unchanged.
        /// </summary>
        private void ApplicationEvents_OnActivateDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            if (!this.Enabled)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            if (((Document)documentObject).DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                ((Document)documentObject).DocumentType != DocumentTypeEnum.kPartDocumentObject)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            if (beforeOrAfter == EventTimingEnum.kAfter)
            {
                // Re-hooks deletions to the newly active document, which also changes the document
                // that the surface-body, option and delete handlers work on from this point.
                WatchDocument((Document)documentObject);
                var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager(documentObject);
                // A UI manager is created lazily on first activation. If the document has no data
                // record, or that record lacks its connector or void-geometry manager, creation is
                // skipped and an error is logged, so later lookups for this document keep
                // returning null.
                if (documentUIManager == null)
                {
                    var currentDocument = CeDocumentManager.Instance[documentObject];
                    if (currentDocument?.ConnectorManager != null && currentDocument?.VoidGeometryManager != null)
                    {
                        CeDocumentManager.Instance.AddDocumentUIManager(documentObject, currentDocument.ConnectorManager, currentDocument.VoidGeometryManager);
                    }
                    else
                    {
                        BIMContent.Inventor.API.Utility.Logger.Error($"BIM UIManager skipped for '{((Document)documentObject).FullDocumentName}': document data unavailable.");
                    }
                }

                // Ribbon button state is refreshed unless a temporary command disable is in
                // progress.
                if (!CeCommandsManager.Instance.TempDisableInProgress())
                    CeUtils.UpdateRibbonButtonsState();

                // A document that is not in its primary state reports not-handled even though the
                // watch and the UI manager have already been updated above.
                bool primaryState = CeUtils.DocumentInPrimaryState();
                if (!primaryState)
                {
                    handlingCode = HandlingCodeEnum.kEventNotHandled;
                    return;
                }

                handlingCode = HandlingCodeEnum.kEventHandled;
            }
            else
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
            }
        }

        /// <summary>
        /// In the before phase of closing a part or assembly, the UI manager is removed first and
        /// then the document's data record. Every phase and document type that passes the Enabled
        /// check returns handled, apart from a non-part, non-assembly document in the before phase.
        /// </summary>
        private void ApplicationEvents_OnCloseDocument(_Document documentObject, string fullDocumentName, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            if (!this.Enabled)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            if (beforeOrAfter == EventTimingEnum.kBefore)
            {
                if (((Document)documentObject).DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                    ((Document)documentObject).DocumentType != DocumentTypeEnum.kPartDocumentObject)
                {
                    handlingCode = HandlingCodeEnum.kEventNotHandled;
                    return;
                }

                CeDocumentManager.Instance.RemoveDocumentUIManager(documentObject);
                CeDocumentManager.Instance.RemoveDocument(documentObject, false);
            }

            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        /// <summary>
        /// In the after phase of creating a part or assembly, the document is registered with
        /// CeDocumentManager and then given a UI manager.
        /// </summary>
        private void ApplicationEvents_OnNewDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            if (!this.Enabled)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            if (beforeOrAfter == EventTimingEnum.kAfter)
            {
                if (((Document)documentObject).DocumentType != DocumentTypeEnum.kAssemblyDocumentObject &&
                    ((Document)documentObject).DocumentType != DocumentTypeEnum.kPartDocumentObject)
                {
                    handlingCode = HandlingCodeEnum.kEventNotHandled;
                    return;
                }

                // A new document that is not the add-in's active document gets kEventCanceled and
                // no data or UI manager.
                if (documentObject != CeAddInGlobals.ActiveDocument)
                {
                    handlingCode = HandlingCodeEnum.kEventCanceled;
                    return;
                }

                CeDocumentManager cpDocumentManager = CeDocumentManager.Instance;
                // AddDocumentUIManager reads the managers from Current straight after AddDocument,
                // so it receives whatever record Current points to at that moment.
                cpDocumentManager.AddDocument(documentObject);
                cpDocumentManager.AddDocumentUIManager(documentObject,
                                                        cpDocumentManager.Current.ConnectorManager,
                                                        cpDocumentManager.Current.VoidGeometryManager);
            }

            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void AssemblyEvents_OnOccurrenceChange(_AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // OccurrenceDeleted arrives while the graphics node is still valid (browser not yet refreshed).
            // Stash the subcategory so OccurrenceAdded can restore it after Insert has completed.
            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                // Without an armed replace set, the before phase does nothing and leaves any
                // stashed subcategory in place.
                if (pendingReplaceSet == null)
                {
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    return;
                }

                // Looks up which subcategory of the current document references the occurrence
                // that is about to go. The reference is removed here, while the occurrence is
                // still valid.
                var subCategory = CeDocumentManager.Instance?.Current?.ParametersManager
                                                           .GetSubCategoryInfoByGeometryReference(Occurrence);

                if (subCategory != null)
                {
                    subCategory.RemoveGeometryElementReference(Occurrence);
                    subCategoryToReplaceElement = subCategory;
                    // The replace set is cleared in both branches, so each call to
                    // SetPendingReplaceSet covers only one before-phase occurrence change.
                    pendingReplaceSet = null;
                    HandlingCode = HandlingCodeEnum.kEventHandled;
                }
                else
                {
                    // No matching subcategory: cancel the pending transfer.
                    pendingReplaceSet = null;
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                }
                return;
            }
            else if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                // With nothing stashed, the after phase is a no-op.
                if (subCategoryToReplaceElement == null)
                {
                    HandlingCode = HandlingCodeEnum.kEventNotHandled;
                    return;
                }

                var paramsManager = CeDocumentManager.Instance.Current?.ParametersManager;
                if (paramsManager != null)
                {
                    // The stashed subcategory is matched by name, ignoring case, against the
                    // current document's list, so a stash named "Pipes" finds an entry named
                    // "PIPES". If there is no manager or no match, the stash is kept and the event
                    // reports not-handled.
                    var matchingSubCategory = paramsManager.RevitSubCategories?
                        .Find(x => x.Name.Equals(subCategoryToReplaceElement.Name, System.StringComparison.OrdinalIgnoreCase));

                    if (matchingSubCategory != null)
                    {
                        matchingSubCategory.AddGeometryElementReference(Occurrence);
                        // The stash is cleared only after the new occurrence has been added, so
                        // each stashed subcategory is handed to at most one occurrence.
                        subCategoryToReplaceElement = null;
                        HandlingCode = HandlingCodeEnum.kEventHandled;
                        return;
                    }
                }
            }

            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Runs whether or not Enabled is set and always reports handled once it gets past the
        /// early returns, even if no record matched the deleted entity.
        /// </summary>
        private void DocumentEvents_OnDelete(object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Only the before phase is used, while the deleted entity can still be read, for
            // example its Name and its type.
            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // Both managers come from CeDocumentManager's Current record. If either is missing,
            // nothing is cleaned up.
            var paramsManager = CeDocumentManager.Instance?.Current?.ParametersManager;
            var transformationManager = CeDocumentManager.Instance?.Current?.TransformationManager;

            if (transformationManager == null || paramsManager == null)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // User coordinate systems, work planes and work points are stored in the
            // transformation manager keyed by name. The key is removed only when present, and only
            // then is the watched document re-serialized, so deleting an untracked entity writes
            // nothing.
            if (Entity is global::Inventor.UserCoordinateSystem ucs)
            {
                if (transformationManager.Elements.ContainsKey(ucs.Name))
                {
                    transformationManager.Elements.Remove(ucs.Name);

                    CeDocumentManager.Instance.Current.SerializeDocument(document);
                }
            }
            else if (Entity is global::Inventor.WorkPlane workPlane)
            {
                if (transformationManager.Elements.ContainsKey(workPlane.Name))
                {
                    transformationManager.Elements.Remove(workPlane.Name);

                    CeDocumentManager.Instance.Current.SerializeDocument(document);
                    // A work plane deletion also removes the placement-plane nodes from the
                    // browser, if the watched document has a UI manager.
                    CeDocumentManager.Instance.GetDocumentUIManager(document)?.Browser.RemovePlacementPlaneNodes(PlacementPlaneRequest.Remove);
                }
            }
            else if (Entity is global::Inventor.WorkPoint workPoint)
            {
                if (transformationManager.Elements.ContainsKey(workPoint.Name))
                {
                    transformationManager.Elements.Remove(workPoint.Name);

                    CeDocumentManager.Instance.Current.SerializeDocument(document);
                }
            }
            else if (BIMContent.Inventor.API.Utility.InventorUtils.IsValidSubCategoryGeometryType(Entity))
            {
                // Other geometry types are matched to their subcategory by reference. Each
                // TryGetAs check converts the entity to a single concrete type, and the first
                // successful conversion is the one removed from the subcategory.
                var subCategory = paramsManager.GetSubCategoryInfoByGeometryReference(Entity);

                if (subCategory != null)
                {
                    if (BIMContent.Inventor.API.Utility.InventorUtils.TryGetAsComponentOccurrence(Entity, out ComponentOccurrence occurrence))
                    {
                        subCategory.RemoveGeometryElementReference(occurrence);
                    }
                    else if (BIMContent.Inventor.API.Utility.InventorUtils.TryGetAsPlanarSketch(Entity, out PlanarSketch sketch))
                    {
                        subCategory.RemoveGeometryElementReference(sketch);
                    }
                    else if (BIMContent.Inventor.API.Utility.InventorUtils.TryGetAsOccurrencePattern(Entity, out OccurrencePattern occurrencePattern))
                    {
                        subCategory.RemoveGeometryElementReference(occurrencePattern);
                    }
                    else if (BIMContent.Inventor.API.Utility.InventorUtils.TryGetAsSketch3D(Entity, out Sketch3D sketch3D))
                    {
                        subCategory.RemoveGeometryElementReference(sketch3D);
                    }
                    else if (BIMContent.Inventor.API.Utility.InventorUtils.TryGetAsSurfaceBody(Entity, out SurfaceBody surfaceBody))
                    {
                        subCategory.RemoveGeometryElementReference(surfaceBody);
                    }

                    // The browser subcategory tree is rebuilt whenever a subcategory was found,
                    // even if none of the conversions above succeeded.
                    var documentUIManager = CeDocumentManager.Instance?.GetDocumentUIManager(document);
                    documentUIManager?.Browser.UpdateSubCategoriesAndRestoreState();
                }
            }

            HandlingCode = HandlingCodeEnum.kEventHandled;
        }

        /// <summary>
        /// Returns not-handled when disabled, while a connector is being created, when the context
        /// is null, or when the watched document is neither a part nor an assembly.
        /// </summary>
        private void OnSurfaceBodyChange(NameValueMap context, EventTimingEnum beforeOrAfter, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            if (!Enabled)
                return;

            if (CeAddInGlobals.IsConnectorCreateProcess)
                return;

            if (context == null)
                return;

            if (document.DocumentType != DocumentTypeEnum.kPartDocumentObject &&
                document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject)
                return;

            // The document's data is refreshed before the placement-plane states are recalculated
            // and before the connectors are redrawn, so those steps read the refreshed data.
            CeDocumentManager.Instance.RefreshDocument(document);

            CeUtils.UpdatePlacementPlaneCommandEnableState();

            CeUtils.UpdatePlacementPlaneNodeVisibilityState();

            // Connector geometry is recalculated against the application's active document, while
            // the connector list itself comes from the watched document's record. Each redrawn
            // connector is passed to the UI manager as if it were being edited, so the browser
            // shows its new state.
            var allConnectors = CeDocumentManager.Instance[document].ConnectorManager.Connectors;

            foreach (var connector in allConnectors.Values)
            {
                connector.RefreshGeometry(CeAddInGlobals.Application.ActiveDocument);
                CeDocumentManager.Instance.GetDocumentUIManager(document)?.OnEditingConnector(connector);
            }

            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void ApplicationEvents_OnSaveDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            if (!Enabled)
            {
                handlingCode = HandlingCodeEnum.kEventNotHandled;
                return;
            }

            // The browser's BIM properties view is refreshed in both the before and the after
            // phases of a save, for any document that has a UI manager.
            var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager((Document)documentObject);
            if (documentUIManager != null)
            {
                documentUIManager.Browser.UpdateBIMPropertiesParametersView();
            }

            if (beforeOrAfter == EventTimingEnum.kBefore)
            {
                // Only the active document is re-serialized. Saving any other document is reported
                // as handled without writing BIM data.
                if (documentObject != CeAddInGlobals.ActiveDocument)
                {
                    handlingCode = HandlingCodeEnum.kEventHandled;
                    return;
                }

                // reserialize document
                CeDocumentManager.Instance[(Document)documentObject].SerializeDocument((Document)documentObject);
            }

            handlingCode = HandlingCodeEnum.kEventHandled;
        }

        private void ApplicationEventsSink_OnDocumentChange(_Document documentObject, EventTimingEnum beforeOrAfter, CommandTypesEnum reasonsForChange, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventNotHandled;

            if (!Enabled)
                return;

            // Example: if the masked result contains both the environment-change bit and another
            // masked bit, it equals neither single type in the checks below, and the handler
            // returns without acting.
            var gatheredReasonsForChange = reasonsForChange & (CommandTypesEnum)reasonForChangeMask;

            // A change whose masked reasons are exactly the schema type stops here unless a
            // replace is pending.
            if (gatheredReasonsForChange == CommandTypesEnum.kSchemaChangeCmdType && pendingReplaceSet == null)
                return;

            // A pure environment change, after it completes, only refreshes the void-body node
            // status.
            if (beforeOrAfter == EventTimingEnum.kAfter && gatheredReasonsForChange == CommandTypesEnum.kEnvironmentChangeCmdType)
            {
                CeUtils.UpdateVoidBodyNodeStatus();
                return;
            }

            // Beyond this point only the after phase of a pure update-with-references change on
            // the active document is processed.
            if (beforeOrAfter != EventTimingEnum.kAfter || gatheredReasonsForChange != CommandTypesEnum.kUpdateWithReferencesCmdType)
                return;

            if (documentObject != CeAddInGlobals.ActiveDocument)
                return;

            // Command enable states and placement-plane visibility are recalculated first, whether
            // or not any properties change below.
            CeUtils.UpdateBCDExportCommandEnableState();

            CeUtils.UpdateVoidBodyCommandEnableState();

            CeUtils.UpdatePlacementPlaneCommandEnableState();

            CeUtils.UpdatePlacementPlaneNodeVisibilityState();

            var documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager((Document)documentObject);
            // when document opened from Explorer, the UIManager is null, because there's no activate event
            if (documentUIManager == null)
            {
                CeDocumentManager.Instance.AddDocumentUIManager(document, CeDocumentManager.Instance.Current.ConnectorManager, CeDocumentManager.Instance.Current.VoidGeometryManager);
                documentUIManager = CeDocumentManager.Instance.GetDocumentUIManager((Document)documentObject);
            }

            // The UI manager is looked up again after creation and checked for null again before
            // use.
            if (documentUIManager != null)
            {
                documentUIManager.Browser.UpdateBIMPropertiesParametersView();
            }

            PropertySets propertySets = null;

            // Property sets come from the add-in's active document as either a part or an
            // assembly. Any other type leaves them null and ends the handler.
            var partDocument = CeAddInGlobals.ActiveDocument as PartDocument;
            var assemblyDocument = CeAddInGlobals.ActiveDocument as AssemblyDocument;

            if (partDocument != null)
            {
                propertySets = partDocument.PropertySets;
            }
            else if (assemblyDocument != null)
            {
                propertySets = assemblyDocument.PropertySets;
            }

            if (propertySets == null)
                return;

            // One list collects parameters reported for removal by every TryChangeProperty call
            // below, including those made in the connector loop.
            var removingParameters = new List<CeRevitParameter>();

            var changedAnyProperty = false;

            CeConnectorManager cpConnectorManager = CeDocumentManager.Instance[(Document)documentObject].ConnectorManager;
            foreach (CeConnector connector in cpConnectorManager.Connectors.Values)
            {
                // The non-short-circuit |= makes TryChangeProperty run for every connector. If the
                // first connector reports a change, the remaining connectors are still synced.
                // Only parameters of the Type kind are passed.
                changedAnyProperty |= CeUtils.TryChangeProperty(connector.Parameters.Cast<CeRevitParameter>().Where(p => p.CADParameter.ParameterType == ParameterType.Type), propertySets, ref removingParameters);
            }

            // Connector changes are serialized straight away. The document may be serialized a
            // second time below if the parameter manager also changes.
            if (changedAnyProperty)
            {
                handlingCode = HandlingCodeEnum.kEventHandled;
                CeDocumentManager.Instance[(Document)documentObject].SerializeDocument((Document)documentObject);
            }

            // The document-level parameters are synced only while the BIM properties command is
            // not running.
            if (!CeAddInGlobals.CeCommandsManager.IsCommandRunning(CeModelerConstants.BIMPropertiesCommand))
            {
                CeParametersManager paramsManager = CeDocumentManager.Instance[(Document)documentObject].ParametersManager;

                bool isChanged = false;
                // The family type name parameter is synced only when it exists and is of the Type
                // kind. Otherwise isChanged stays false.
                if (paramsManager.FamilyTypeNameParameter?.CADParameter.ParameterType == ParameterType.Type)
                {
                    isChanged = CeUtils.TryChangeProperty(new List<CeRevitParameter>() { paramsManager.FamilyTypeNameParameter }, propertySets, ref removingParameters);
                }

                // The results are kept in separate variables so that all of these calls run.
                // Joining them with || would skip the later syncs once one of them returned true.
                bool isChanged_1 = CeUtils.TryChangeProperty(paramsManager.RevitParameters.Where(p => p.CADParameter.ParameterType == ParameterType.Type), propertySets, ref removingParameters);
                bool isChanged_2 = CeUtils.TryChangeProperty(paramsManager.RevitTypeParameters.Where(p => p.CADParameter.ParameterType == ParameterType.Type), propertySets, ref removingParameters);

                if (isChanged || isChanged_1 || isChanged_2)
                {
                    // remove parameter that does not exist in the custom property from the central location of document
                    if (removingParameters.Count > 0)
                    {
                        // Removal happens only when one of the three document-level syncs reported
                        // a change. Every collected entry is then removed from RevitParameters,
                        // including entries that came from the connector loop.
                        foreach (var removingParameter in removingParameters)
                        {
                            paramsManager.RevitParameters.Remove(removingParameter);
                        }
                    }

                    handlingCode = HandlingCodeEnum.kEventHandled;
                    CeDocumentManager.Instance[(Document)documentObject].SerializeDocument((Document)documentObject);
                }
            }
        }

        #endregion Private
        #endregion

        /// <summary>
        /// Clears Enabled first, so the gated handlers stop acting, and then detaches OnDelete and
        /// clears the watched document through WatchDocument(null). The remaining unsubscriptions
        /// mirror the constructor's subscriptions, one for one.
        /// </summary>
        public void Dispose()
        {
            Disable();
            WatchDocument(null);
            applicationEvents.OnActivateDocument -= ApplicationEvents_OnActivateDocument;
            applicationEvents.OnCloseDocument -= ApplicationEvents_OnCloseDocument;
            applicationEvents.OnNewDocument -= ApplicationEvents_OnNewDocument;
            applicationEvents.OnSaveDocument -= ApplicationEvents_OnSaveDocument;
            applicationEvents.OnDocumentChange -= ApplicationEventsSink_OnDocumentChange;
            applicationEvents.OnNewEditObject -= ApplicationEvents_OnNewEditObject;
            applicationEvents.OnApplicationOptionChange -= ApplicationEvents_OnApplicationOptionChange;
            assemblyEvents.OnOccurrenceChange -= AssemblyEvents_OnOccurrenceChange;
            partEvents.OnSurfaceBodyChanged -= OnSurfaceBodyChange;
        }
    }
}
