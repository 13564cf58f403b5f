/*
 * Base for interactive commands that create or edit one MEP connector through a modeless dialog.
 * StartCommand picks edit mode when a connector was handed in through SetHandlingConnector and
 * keeps a copy as a backup. The dialog drives picking through OnBeginSelection and OnEndSelection.
 * OnSelect turns picks into the connector's position or direction reference, refreshes its
 * geometry and redraws transient preview graphics. OnApply, OnOK and OnCancel go through
 * ProcessConnection, which runs a create or edit request and registers the connector by ID.
 * StopCommand then removes the preview, clears per-run state and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Graphics;
using Autodesk.BIMContent.Inventor.Utility;

using Inventor;

namespace Autodesk.BIMContent.Inventor.Commands
{
    public abstract class CeConnectorCommand : CeInteractiveCommand, IConnectorDialogEventsHandler
    {
        #region Fields

        /// <summary>
        /// Captured when the command starts and cleared on stop; ProcessConnection skips executing
        /// the request while it is null.
        /// </summary>
        private Document document;
        /// <summary>
        /// Transient preview; rebuilt by the graphics factory on each pick or preview update and
        /// destroyed on stop or commit.
        /// </summary>
        private CeGraphicsConnector graphicsConnector;
        /// <summary>
        /// When set during an edit, these graphics are made visible again inside a transaction on
        /// commit or stop.
        /// </summary>
        private GraphicsNode connectorGraphicsToEdit;
        /// <summary>
        /// Set by the dialog in OnBeginSelection; the three point-by-intersection values switch
        /// OnSelect into multi-select mode.
        /// </summary>
        private FaceShapeType m_FaceShapeType = FaceShapeType.Undefined;

        protected object selectedEntity;
        protected CeGraphicsContext graphicsContext;
        protected CeConnectorWindow connectorDialog;
        protected CeConnector connector;
        protected bool isEditing;

        /// <summary>
        /// Non-null only in edit mode; OnCancel reprocesses a copy of it to restore the pre-edit
        /// connector.
        /// </summary>
        protected CeConnector backupConnector;

        /// <summary>
        /// Entities gathered for a multi-select shape; null until the first pick, and reset at each
        /// OnBeginSelection and after a void-body rejection.
        /// </summary>
        private ObjectCollection m_multiSelect = null;

        #endregion

        #region Constructors

        protected CeConnectorCommand(global::Inventor.Application application, string internalName) : base(application, internalName)
        {

        }

        #endregion
        public virtual event ConnectorCommand_OnIrregularFaceSelected OnIrregularFaceSelected;

        #region Public Methods

        /// <summary>
        /// Must be called before the command starts to put it into edit mode; StopCommand clears
        /// the field, so each edit needs a fresh call.
        /// </summary>
        public void SetHandlingConnector(CeConnector connector)
        {
            this.connector = connector;
        }

        protected override void StartCommand()
        {
            document = CeAddInGlobals.Application.ActiveDocument;
            graphicsConnector = null;
            // Computed before a default connector is created, so a freshly created connector never
            // counts as an edit.
            isEditing = connector != null;
            if (connector == null)
            {
                connector = CreateDefaultConnector();
            }

            backupConnector = null;
            if (isEditing)
            {
                // Taken before the dialog can change anything, so a cancel has the original state
                // to go back to.
                backupConnector = connector.Copy();
            }

            base.StartCommand();
            // Created after the base start and bound to its interaction events.
            graphicsContext = new CeGraphicsContext(document, interactionEvents);


        }

        /// <summary>
        /// Undoes what the run set up in a fixed order: restore the original graphics, drop the
        /// preview, refresh the view, clear the document and connector, and finally the dialog.
        /// </summary>
        public override void StopCommand()
        {
            if (isEditing && connectorGraphicsToEdit != null)
            {
                CeTransactionManager transactionManager = CeAddInGlobals.CeTransactionManager;
                transactionManager.BeginTransaction(null, null, CeTransactionType.TransactionNormal);
                connectorGraphicsToEdit.Visible = true;
                transactionManager.EndTransaction(true);
                connectorGraphicsToEdit = null;
            }

            if (graphicsConnector != null)
            {
                graphicsConnector.DestroyGraphics();
                graphicsConnector = null;
            }

            graphicsContext.Update();
            base.StopCommand();
            document = null;
            connector = null;

            if (connectorDialog != null)
            {
                // When the dialog is already in its closing event, Close is not called again; only
                // the reference is dropped.
                if (!connectorDialog.InClocingEvent)
                {
                    connectorDialog.Close();
                }

                

                connectorDialog = null;
            }

        }

        public override void OnPreSelect(object preSelectEntity, out bool doHighlight, ObjectCollection morePreSelectEntities, SelectionDeviceEnum selectionDevice, Point modelPosition, Point2d viewPosition, View view)
        {
            // Every pre-selected entity is highlighted; what can be picked is limited by the
            // filters set in OnBeginSelection.
            doHighlight = true;
        }

        /// <summary>
        /// Returns false when the picked entity's reference name matches the GeometryReferenceName
        /// of any void body in the document, and true otherwise, including when there are no void
        /// bodies. In multi-select mode it receives the whole collection.
        /// </summary>
        protected virtual bool OnSelectValidate()
        {
            CeVoidGeometryManager voidManager = CeDocumentManager.Instance[document].VoidGeometryManager;
            CeVoidGeometryElement cutter = voidManager.VoidBodies.Values.FirstOrDefault(voidBody => voidBody.GeometryReferenceName == Utils.GetReferenceObjectName(selectedEntity));
            if(cutter == null)
            {
                return true;
            }
            return false;
        }

        public override void OnSelect(ObjectsEnumerator justSelectedEntities, SelectionDeviceEnum selectionDevice, Point modelPosition, Point2d viewPosition, View view)
        {
                if (justSelectedEntities.Count > 0)
                {
                    // Inventor collections are 1-based, so this is the first of the just-selected
                    // entities.
                    selectedEntity = justSelectedEntities[1];
                    
                    // Multi-select shape (i.e. Pt by Intersection 2 Lines) have custom behaviors.
                    bool isMultiSelect = m_FaceShapeType == FaceShapeType.PtIntersectiom3Planes || m_FaceShapeType == FaceShapeType.PtIntersection2Lines || m_FaceShapeType == FaceShapeType.PtIntersectionPlaneLine;

                    if (isMultiSelect)
                    {
                        // Initialize on first multi-select.
                        if (m_multiSelect == null)
                        {
                            m_multiSelect = CeAddInGlobals.Application.TransientObjects.CreateObjectCollection();
                        }

                        // If selection already exists, pressing [CTRL] will now "un-select" it.
                        foreach (var obj in m_multiSelect)
                        {
                            // Reference equality: picking an entity already in the set removes it
                            // and waits for further picks.
                            if (obj == selectedEntity)
                            {
                                m_multiSelect.RemoveByObject(selectedEntity);
                                return;
                            }
                        }

                        // Add the new selection
                        m_multiSelect.Add(selectedEntity);

                        // Wait for the user to select all 3 entities before continuing.
                        if (m_FaceShapeType == FaceShapeType.PtIntersectiom3Planes)
                        {
                            if (m_multiSelect.Count < 3)
                            {
                                return;
                            }
                        }
                        else if (m_FaceShapeType == FaceShapeType.PtIntersection2Lines)
                        {
                            if (m_multiSelect.Count < 2)
                            {
                                return;
                            }
                        }

                        else if (m_FaceShapeType == FaceShapeType.PtIntersectionPlaneLine)
                        {
                            // After the first plane-and-line pick the filter is narrowed to the
                            // missing kind: a face, work plane or plane first means only work axes
                            // next, anything else means only work planes next.
                            if (m_multiSelect.Count < 2)
                            {
                                selectEvents.ClearSelectionFilter();
                                if(selectedEntity is Face || selectedEntity is WorkPlane || selectedEntity is global::Inventor.Plane)
                                {
                                    selectEvents.AddSelectionFilter(SelectionFilterEnum.kWorkAxisFilter);
                                    return;
                                }
                                else
                                {
                                    selectEvents.AddSelectionFilter(SelectionFilterEnum.kWorkPlaneFilter);
                                    return;
                                }
                            }
                        }
                        // Set this back or the code below will fail.
                        selectedEntity = m_multiSelect;
                    }
                    // Proceed normally.
                    if (OnSelectValidate() == false)
                    {
                        string message = "MEP connectors cannot be placed on void bodies";
                        string caption = "Warning: Void Body Detected";
                        CeMessageBox.ShowOK(message: message, caption: caption, okButtonCaption: "OK");

                        // Make sure all selections are removed.
                        if (isMultiSelect)
                        {
                            foreach (var obj in m_multiSelect)
                            {
                                selectEvents.RemoveFromSelectedEntities(obj);
                            }
                            m_multiSelect = null;
                        }
                        else
                        {
                            selectEvents.RemoveFromSelectedEntities(selectedEntity);
                        }
                        return;
                    }
                    // The dialog's connector is updated here, not the command's connector field.
                    CeConnector connector = connectorDialog.Connector;
                    connectorDialog.SetConnectorName(connector, isEditing, document);

                    object positionEntity = connector.DependentPositionEntity;
                    object directionEntity = connector.DependentDirectionEntity;

                    // The pick replaces either the direction or the position reference, chosen by
                    // the flag from OnBeginSelection; the other reference keeps its current
                    // entity.
                    if (IsDirection)
                    {
                        directionEntity = selectedEntity;
                    }
                    else
                    {
                        positionEntity = selectedEntity;
                    }

                    connector.RefreshGeometry(CeAddInGlobals.Application.ActiveDocument, positionEntity, directionEntity);

                    // The occurrence name always follows the position entity, even when this pick
                    // set the direction.
                    connector.DependentOccuranceName = Utils.GetReferenceObjectName(positionEntity);
                    connector.DisplayState = BrowserNodeDisplayStateEnum.kHiddenBrowserDisplayState;

                    // The previous preview is passed in so the factory can update or replace it,
                    // and the result becomes the new preview.
                    graphicsConnector = CeGraphicsFactory.CreateConnectorGraphics(graphicsContext, connector, graphicsConnector);

                    if (selectedEntity != null)
                    {

                        if (isMultiSelect)
                        {
                            // Set all selected objects to Selected (to match the command behavior when Ctrl not set).
                            foreach (var obj in m_multiSelect)
                            {
                                selectEvents.AddToSelectedEntities(obj);
                            }
                        }
                        else
                        {
                            selectEvents.AddToSelectedEntities(selectedEntity);
                        }
                    }

                    // Interaction stays off until the dialog starts the next selection; the dialog
                    // is then told the connector changed.
                    DisableInteraction();
                    connectorDialog.OnConnectorUpdate();
                }
        }

        public override void OnUnSelect(ObjectsEnumerator unSelectedEntities, SelectionDeviceEnum selectionDevice, Point modelPosition, Point2d viewPosition, View view)
        {
            // An unselect is handled as a pick of the same entities, so in multi-select mode it
            // goes through the same add-or-remove toggle.
            OnSelect(unSelectedEntities, selectionDevice, modelPosition, viewPosition, view);
        }

        #endregion

        #region Private Methods

        private void LoadEditGraphics()
        {
        }

        #endregion

        #region IConnectorDialogEventsHandler
        public bool IsDirection
        {
            get; set;
        }

        public bool IsCloseButtonPressed { get; set; }
        public virtual void OnBeginSelection(IList<SelectionFilterEnum> filters, FaceShapeType fType = FaceShapeType.Undefined, 
            bool isDirection = false)
        {
            // Stores what the pick will mean and resets any multi-select set from an earlier
            // selection round.
            IsDirection = isDirection;

            m_FaceShapeType = fType;
            m_multiSelect = null; // Reset flag

            // Subscribes lazily, so the first selection round creates the select events.
            if (selectEvents == null)
            {
                SubscribeToEvent(CeInventorInteraction.CeInteractionTypeEnum.kSelection);
            }

            if (selectEvents != null)
            {
                selectEvents.Enabled = true;
                selectEvents.ClearSelectionFilter();
                foreach (SelectionFilterEnum filter in filters)
                {
                    selectEvents.AddSelectionFilter(filter);
                }
                
                // In an assembly with an occurrence being edited in place, picks are limited to
                // that occurrence.
                if (document is global::Inventor.AssemblyDocument)
                {
                    global::Inventor.AssemblyComponentDefinition asmCompDef = (document as global::Inventor.AssemblyDocument).ComponentDefinition;
                    if (asmCompDef != null)
                    {
                        ComponentOccurrence occ = asmCompDef.ActiveOccurrence;
                        if (occ != null)
                        {
                            selectEvents.RestrictSelectionToOccurrence = occ;
                        }
                    }
                }

                // Prior selections are cleared so OnSelect only sees picks from this round.
                selectEvents.ResetSelections();
            }

            EnableInteraction();
            
            // The status bar prompt is derived from the face shape type chosen for this round.
            interactionEvents.StatusBarText = m_FaceShapeType.AsSelectionText();
        }

        public virtual void OnEndSelection()
        {
            // Turns picking off and clears the highlighted set before the event subscription is
            // dropped.
            if (selectEvents != null)
            {
                selectEvents.Enabled = false;
                selectEvents.ResetSelections();
            }

            UnsubscribeFromEvents();

            CeConnectorType connectorType = CeConnectorType.Undefined;
            if (connector != null)
            {
                connectorType = connector.ConnectorType;
            }         
        }

        /// <summary>
        /// Commits the connector. An edit ends the command, while a creation starts a new default
        /// connector with the next ID and rebinds the dialog, so several connectors can be placed
        /// in one session.
        /// </summary>
        public void OnApply(CeConnector connector)
        {

            ProcessConnection(connector);

            if (isEditing)
            {
                StopCommand();
            }
            else
            {
                this.connector = CreateDefaultConnector();
                connectorDialog.SetEditContext(this.connector, isEditing);
                connectorDialog.OnConnectorUpdate();
            }

        }

        public void OnApply()
        {
        }

        /// <summary>
        /// Commits and always ends the command.
        /// </summary>
        public void OnOK(CeConnector connector)
        {
            ProcessConnection(connector);
            StopCommand();
        }

        public void OnOK()
        {
        }

        /// <summary>
        /// In edit mode a copy of the backup goes back through the edit request to undo dialog
        /// changes; a connector being created is simply dropped.
        /// </summary>
        public void OnCancel()
        {
            if (backupConnector != null)
            {
                connector = backupConnector.Copy();
                ProcessConnection(connector);
            }

            StopCommand();
        }

        public void OnUpdatePreview()
        {
            UpdateConnectorGraphics();
        }

        public void OnClick(object sender)
        {
            // Null-conditional: nothing happens when no dialog is open.
            connectorDialog?.Formula_Click(sender);
        }

        public void CommitEdit()
        {
            connectorDialog?.CommitDataEdit();
        }
        #endregion


        public abstract CeConnector CreateDefaultConnector();

        /// <summary>
        /// Restores any hidden original graphics and drops the preview, confirms the pending
        /// connector ID, then runs the edit or create request with the connector as context. After
        /// it runs, the connector is stored in the document's connector map by ID, replacing any
        /// entry with that ID, and a new graphics context is created for later previews.
        /// </summary>
        private void ProcessConnection(CeConnector connector)
        {
            CeTransactionManager transactionManager = CeAddInGlobals.CeTransactionManager;
            if (isEditing && connectorGraphicsToEdit != null)
            {
                transactionManager.BeginTransaction(null, null, CeTransactionType.TransactionNormal);
                connectorGraphicsToEdit.Visible = true;
                transactionManager.EndTransaction(true);
                connectorGraphicsToEdit = null;
            }

            if (graphicsConnector != null)
            {
                graphicsConnector.DestroyGraphics();
                graphicsConnector = null;
            }

            CeDocumentManager.Instance.Current.ConnectorManager.ConfirmNextConnectorId();

            ConnectorRequest.CeRequest request = null;
            if (isEditing)
            {
                // The edit or create request is chosen from the mode fixed at StartCommand, not
                // from the connector passed in.
                request = transactionManager.GetRequest(CeModelerConstants.ConnectorEditRequestID);
            }
            else
            {
                request = transactionManager.GetRequest(CeModelerConstants.ConnectorCreateRequestID);
            }

            request.RequestContext = connector;
            if (document == null)
            {
                return;
            }
            request.Execute(document);

            // Add connector (this will overwrite the current value if it already exists).
            CeDocumentManager.Instance[document].ConnectorManager.Connectors[connector.ConnectorId] = connector;

            graphicsContext = new CeGraphicsContext(document, interactionEvents);
        }
        private void UpdateConnectorGraphics()
        {
            // Draws from the command's connector field, which can differ from the connector the
            // dialog holds.
            graphicsConnector = CeGraphicsFactory.CreateConnectorGraphics(graphicsContext, connector, graphicsConnector);
            graphicsContext.Update();
        }
        private void justMakeTheCompilerHappy()
        {
            OnIrregularFaceSelected.Invoke();
        }
    }
}
