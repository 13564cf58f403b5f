using System;
using System.Windows;
using System.Windows.Controls;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using Component = System.ComponentModel.Component;
using Cursors = System.Windows.Input.Cursors;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Window = System.Windows.Window;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    ///     This is the base window UI for editor of connectors in all supported categories.
    /// </summary>
    public class CeConnectorWindow : Window
    {
        public CeConnectorWindow()
        {
        }

        public CeConnectorWindow(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext,
            CeConnectorDialogViewModel vm)
        {
            // Instantiating and discarding an EventTrigger forces the Microsoft.Xaml.Behaviors
            // assembly to load before any XAML that refers to it is parsed; removing this line can
            // make interaction triggers in derived windows fail to resolve.
            new Microsoft.Xaml.Behaviors.EventTrigger();
            this.handler = handler;
            this.connector = connector;
            isEditingConnector = isEditContext;
            viewModel = vm;
            // The view model is bound only here, so every later edit context and update goes
            // through this same instance; the field is readonly for that reason.
            DataContext = viewModel;
        }


        public CeConnector Connector => connector;
        public bool InClocingEvent { get; set; }

        protected IConnectorDialogEventsHandler handler;
        protected bool isEditingConnector;
        protected CeConnector connector;
        protected readonly CeConnectorDialogViewModel viewModel;
        protected DataGrid revitParamsDataGrid;

        #region Editor context setup

        /// <summary>
        ///     Prepare the connector shape to edit and update the dialog context.
        /// </summary>
        /// <remarks>
        ///     This virtual function is a decoration to the function with the same nam in the viewModel.
        ///     The decoration provides a subclass a hook to add some control for UI state of some derived controls.
        /// </remarks>
        /// <param name="connector"> Connector to be edited </param>
        /// <param name="isEditing"> True to edit a connector, in update context; False to create a new connector shape.</param>
        public virtual void SetEditContext(CeConnector connector, bool isEditing)
        {
            this.connector = connector;
            isEditingConnector = isEditing;

            // The window fields are set first so overrides and the view model see the same
            // connector and mode.
            viewModel.SetEditContext(connector, isEditing);
        }

        /// <summary>
        ///     Stow away to keep the line clean
        /// </summary>
        public virtual string SetConnectorName(CeConnector connector, bool isEditing, global::Inventor.Document document)
        {
            var name = connector.ConnectorName;
            return name;
        }

        /// <summary>
        ///     Update UI context based on shape parameters of the current connector(only in Update context)
        /// </summary>
        public virtual void OnConnectorUpdate()
        {
            viewModel.OnConnectorUpdate();
        }

        #endregion

        #region Connector Geometry Updating

        /// <summary>
        ///     Handle notification of Geometry update of the connector edito
        /// </summary>
        public void OnConnectorGeometryUpdate()
        {
            // Without a handler the geometry change is silently ignored and no preview refresh
            // happens.
            if (handler != null) handler.OnUpdatePreview();
        }

        #endregion

        public void CommitDataEdit()
        {
            // Commits the whole row, not just the cell, so pending grid values reach the bound
            // data before they are read; throws if the grid field was never assigned by a
            // subclass.
            revitParamsDataGrid.CommitEdit(DataGridEditingUnit.Row, true);
        }

        /// <summary>
        /// Event handler managing validation state for controls(buttons, check box)
        /// that may cause command to enter invalid state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> Validation error event to transforward.</param>
        public void ValidationError(object sender, ValidationErrorEventArgs e)
        {
            // Controls are enabled only when an error is removed and disabled when one is added;
            // with several concurrent errors, clearing one re-enables controls while others
            // remain.
            viewModel.EnableControls(e.Action == ValidationErrorEventAction.Removed);
        }

        public void Formula_Click(object sender)
        {
            var formulaContextMenu = FindResource("formulaContextMenu") as ContextMenu;
            // Positions the menu against the clicked button and opens it.
            if (formulaContextMenu != null)
            {
                formulaContextMenu.PlacementTarget = sender as Button;
                formulaContextMenu.IsOpen = true;
            }
        }

        protected void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Close is always allowed, whatever the validation state.
            e.CanExecute = true;
        }

        protected void CommandBinding_Executed_Close(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }
    }
}
