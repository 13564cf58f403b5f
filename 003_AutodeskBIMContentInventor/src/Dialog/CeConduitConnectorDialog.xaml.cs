/*
 * Sets up the conduit connector window. The handler, connector and edit flag go to the base window
 * along with a conduit view model. After InitializeComponent, a black Inventor frame switches the
 * resources to the dark theme. The parameter grid is then fetched before OnConnectorUpdate runs.
 * Default naming covers new connectors only, and a close not made through the close button calls
 * handler.OnCancel.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    /// Interaction logic for CeConduitConnectorDialog
    /// </summary>
    public partial class CeConduitConnectorDialog : CeConnectorWindow
    {
        public CeConduitConnectorDialog(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext)
            : base(handler,connector,isEditContext, new CeConduitDialogViewModel(handler, connector, isEditContext))
        {
			this.InitializeComponent();

            var app = CeAddInGlobals.Application as global::Inventor.Application;

            global::Inventor.ApplicationFrameColorTypeEnum colorType = app.ColorSchemes.ApplicationFrameColor;
            bool isDarkMode = colorType == global::Inventor.ApplicationFrameColorTypeEnum.kFrameColorBlack;

            // Any frame color other than black leaves the default dictionaries in place.
            if (isDarkMode)
            {
                Uri resourceLocater = new Uri("/Autodesk.BIMContent.Inventor.Addin;component/Themes/DarkTheme.xaml", UriKind.Relative);
                CeUtils.ChangeTheme(this.Resources.MergedDictionaries, resourceLocater);
            }

            // This must precede OnConnectorUpdate so the grid field is set. A missing key makes
            // FindResource throw, and a non-DataGrid resource leaves the field null.
            revitParamsDataGrid = FindResource("RevitParametersDataGrid") as DataGrid;

            // Call this function after the dialog constructed and contents loaded and parameters are initialized
            OnConnectorUpdate();

        }

        public override string SetConnectorName(CeConnector connector, bool isEditing, global::Inventor.Document document)
        {
            string name = null;

            if (connector != null)
            {
                name = connector.ConnectorName;

                // For a new connector the name is rebuilt from Index and stored on the connector,
                // so Index 5 gives ConduitConnector_5. An edited connector keeps ConnectorName,
                // and a null connector returns null.
                if (!isEditing)
                {
                    int newIndex = connector.Index;
                    name = string.Format("ConduitConnector_{0}", newIndex);
                    connector.ConnectorName = name;
                }
            }
            return name;
        }

        private void CeConnectorWindow_Closing(object sender, CancelEventArgs e)
        {
            // Disposal of the guard at the end of the using block happens whether or not OnCancel
            // completes.
            using (new CommandGuard(value => InClocingEvent = value))
            {
                // Handle close button event from the Dialog.
                if (!handler.IsCloseButtonPressed)
                {
                    // Call the cancel callback function to clean the original connector
                    handler.OnCancel();
                }
            }
        }
    }
}
