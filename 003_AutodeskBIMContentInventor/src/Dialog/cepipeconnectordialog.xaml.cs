/*
 * A pipe-connector dialog: the constructor builds a pipe view model, loads a dark theme when the
 * host frame color is dark, fetches a data grid from resources, then refreshes from the connector.
 * Edit-context and update calls go on to the view model. On closing, the handler's cancel runs
 * inside a CommandGuard whose callback assigns InClocingEvent. A converter turns non-empty values
 * into an enabled flag.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Behaviors;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using Autodesk.BIMContent.Inventor.Utility;
using Autodesk.BIMContent.Inventor.Validation;
using Autodesk.BIMContent.Inventor.Validation.Rules;
using Inventor;
using MID.InventorFramework.Common;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    /// Interaction logic for CEPipeConnectorDialog.xaml
    /// </summary>
    public partial class CePipeConnectorDialog : CeConnectorWindow
    {

        public CePipeConnectorDialog(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext) : 
            base(handler, connector, isEditContext, new CePipeDialogViewModel(handler, connector, isEditContext))
        {
            InitializeComponent();
            Application application = CeAddInGlobals.Application as Application;
            ApplicationFrameColorTypeEnum colorTypeEnum = application.ColorSchemes.ApplicationFrameColor;
            if (colorTypeEnum == ApplicationFrameColorTypeEnum.kDarkApplicationFrameColorType)
            {
                // The relative URI points into the add-in assembly's Themes folder and is merged
                // into this window's own resources.
                Uri uriDark = new Uri("/Autodesk.BIMContent.Inventor.Addin;component/Themes/DarkTheme.xaml", UriKind.Relative);
                CeUtils.ChangeTheme(Resources.MergedDictionaries, uriDark);
            }

            revitParamsDataGrid = this.FindResource("RevitParametersDataGrid") as DataGrid;

            // Runs last, after theming and the grid lookup, so the view model starts from the
            // connector's current state.
            OnConnectorUpdate();
        }

        public override string SetConnectorName(CeConnector connector, bool isEditing, Document document)
        {
            string result = null;
            // A null connector returns null.
            if (connector != null)
            {
                result = connector.ConnectorName;
                // When not editing, a name is built from the index and written back, e.g. index 3
                // gives "PipeConnector_3"; when editing, the stored name is returned unchanged.
                if (!isEditing)
                {
                    var index = connector.Index;
					result = $"PipeConnector_{index}";
					connector.ConnectorName = result;
                }
            }

            return result;
        }

        public override void SetEditContext(CeConnector connector, bool isEditing)
        {
            // Base state is set before the view model is updated.
            base.SetEditContext(connector, isEditing);
            viewModel.SetEditContext(connector, isEditing);
        }

        public override void OnConnectorUpdate()
        {
            viewModel.OnConnectorUpdate();
        }

        private void CeConnectorWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			using (var guard = new CommandGuard(str =>
			{
				InClocingEvent = str;
			}))
			{
				// Closing through the close button skips cancel; any other close cancels.
				if (handler.IsCloseButtonPressed == false)
				{
					handler.OnCancel();
				}
			}
		}

	}

	public class BehaviorSelectionToEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null gives false because value?.ToString() is null; "" gives false, "Flow" gives
            // true.
            return !string.IsNullOrEmpty(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }
    }
}
