using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Utility;
using Autodesk.BIMContent.Inventor.API.General;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    /// Interaction logic for CeBimPropertiesWindow.xaml
    /// </summary>
    public partial class CeBimPropertiesWindow : Window
    {
        #region Private data
        private WindowInteropHelper helper;

        private DataGrid activeData;

        private const uint DLGC_WANTARROWS = 1u;
        private const uint DLGC_WANTTAB = 2u;
        private const uint DLGC_WANTALLKEYS = 4u;
        private const uint DLGC_HASSETSEL = 8u;
        private const uint DLGC_WANTCHARS = 128u;
        private const uint WM_GETDLGCODE = 135u;
        #endregion

        /// <summary>
        /// Constructor for Xaml UI
        /// ReleaseAllReferences should be called when the window is closed
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="handler"></param>
        public CeBimPropertiesWindow(global::Inventor.Document doc, IPropertiesDialogEventsHandler handler)
        {
            // set up data context
            DataContext = new CeBimPropertiesViewModel(doc, handler);
            // DataContext is set before InitializeComponent, so XAML bindings resolve against the
            // view model when they are created.
            InitializeComponent();
            // This must follow InitializeComponent, because it replaces the theme dictionary that
            // the XAML loads into MergedDictionaries.
            UpdateTheme();
                        
            // need view within so that we can enumerate collections
            var vm = DataContext as CeBimPropertiesViewModel ?? throw new System.InvalidOperationException("DataContext must be CeBimPropertiesViewModel");
            
            vm.Initialize();

            // The selection, commit and remove handlers all act on this grid.
            activeData = FamilyData; // where multiple grids exist
                        
            helper = new WindowInteropHelper(this);
            // This creates the HWND before the window is shown, so an HwndSource exists for the
            // hook added below.
            helper.EnsureHandle();

            // trap Tab keyboard entries so that we are going to be notified by WndProc about it
            HwndSource source = HwndSource.FromHwnd(WindowHandle);
            source.AddHook(new HwndSourceHook(WndProc));

            // Hack to detect Ribbon gets keyboard focus when press TAB key in the window.
            this.IsKeyboardFocusWithinChanged += OnKeyboardFocusWithinChanged;
        }

        public void ReleaseAllReferences()
        {         
            // Detached first, so focus changes from here on no longer run the commit-and-save
            // handler.
            this.IsKeyboardFocusWithinChanged -= OnKeyboardFocusWithinChanged;

            if (DataContext is CeBimPropertiesViewModel vm)
            {
                // Pending row edits are committed before the panel is closed, so they are not
                // lost.
                CommitDataEdit();
                vm.ClosePanel();
            }            

            // After this, WindowHandle can no longer be read.
            helper = null;
        }

        #region Internal interface
        /// <summary>
        /// Called by Symbol Edit tab when the placement plane is changed
        /// </summary>
        internal void PlacementPlaneUpdate()
        {
            // if no plane-based transforms exist, default the behavior type
            if (DataContext is CeBimPropertiesViewModel properties)
            {
                var list = CeDocumentManager.Instance.Current.TransformationManager.Elements.Values;
                var hasPlane = list.Any(x => x.ElementType == TransformationElementType.PlaneBased);

                // A plane-based transform keeps the current behavior type.
                if (hasPlane)
                {
                    return;
                }

                // By default, create a Generic Model.rfa Family
                var behavior = RevitBuiltInUtils.GetRevitBehavior("Generic Model.rft");
                // If the template lookup fails, the behavior type stays unchanged.
                if (behavior != null)
                {
                    properties.SelectedBehaviorType = behavior;
                }
            }
        }

        /// <summary>
        /// Called by ViewModel when internal properties change
        /// </summary>
        internal void UpdateBIMPropertiesView()
        {
            // force a rebind of the data
            Keyboard.ClearFocus();
            // If focus was inside the window, clearing it also raises
            // OnKeyboardFocusWithinChanged, which commits and saves.
            activeData.Focus();
        }
        #endregion

        #region Window event handlers

        /// <summary>
        /// Commits pending edits and saves the data when the keyboard focus leaves the window
        /// </summary>
        /// <param name="sender">the window</param>
        /// <param name="e">event data</param>
        private void OnKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var changed = (bool)e.NewValue;
            // This runs only when focus leaves the window. NewValue true means focus arrived.
            if (changed || DataContext is not CeBimPropertiesViewModel vm)
                return;

            // The pending grid edit is committed before SaveData, so the saved data includes it.
            CommitDataEdit(); // in case focus is in a TextBox?
            vm.SaveData();
        }

        /// <summary>
        /// Hook into the window procedure to trap keyboard input.  By answering WM_GETDLGCODE with DLGC_WANTALLKEYS
        /// (and related flags) the window keeps receiving Tab and arrow keys instead of losing them to the host.
        /// </summary>
        /// <param name="hwnd">the window handle</param>
        /// <param name="msg">the window message</param>
        /// <param name="wParam">message parameter</param>
        /// <param name="lParam">message parameter</param>
        /// <param name="handled">set to true when the message has been processed</param>
        /// <returns>the dialog code when the message is handled</returns>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_GETDLGCODE)
            {
                handled = true;
                // With these flags, the window asks the host for Tab, arrows, characters and all
                // other keys. The combined value is 1|2|4|8|128 = 143.
                return new IntPtr(DLGC_WANTARROWS | DLGC_WANTTAB | DLGC_WANTALLKEYS | DLGC_HASSETSEL | DLGC_WANTCHARS);
            }
            // Other messages leave handled false, so normal processing goes on.
            return IntPtr.Zero;
        }

        public nint WindowHandle
        {
            get => helper.Handle;
        }

        #endregion

        #region Property handlers
        /// <summary>
        /// Any left click in the window clears the error flag.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (this.DataContext as CeBimPropertiesViewModel).HasError = false;
        }

        /// <summary>
        /// Handles the TextChanged event of the CategorySelection combo box by moving the cursor to the end of the text within the editable text box.
        /// </summary>
        /// <remarks>This method attempts to locate and update the "PART_EditableTextBox" within the
        /// CategorySelection combo box's template to ensure the cursor is positioned at the end of its content. This
        /// can improve usability when the user is typing in the combo box.</remarks>
        private void CategorySelection_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Get the TextBox within the ComboBox
            var textBox = CategorySelection.Template.FindName("PART_EditableTextBox", CategorySelection) as TextBox;
            if (textBox != null)
            {
                // Move the cursor to the end of the text
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        public void Formula_Click(object sender)
        {
            // Locate the context menu defined in XAML resources
            var contextMenu = this.FindResource("formulaContextMenu") as ContextMenu;
            if (contextMenu != null)
            {
                // Set the PlacementTarget for proper positioning
                contextMenu.PlacementTarget = sender as System.Windows.Controls.Button;
                contextMenu.IsOpen = true;
            }
        }
        #endregion

        #region Theme support

        /// <summary>
        /// Updates the theme based on the current Inventor UI theme.  Depends upon the resource dictionary being set up
        /// and named properly.
        /// </summary>
        public void UpdateTheme()
        {
            // determine whether we match Inventor's current theme or not and set up resources properly if so
            var frameColor = (CeAddInGlobals.Application as global::Inventor.Application).ColorSchemes.ApplicationFrameColor;
            // Only the dark frame picks the dark theme. Every other frame color uses the light
            // one.
            if (frameColor == global::Inventor.ApplicationFrameColorTypeEnum.kDarkApplicationFrameColorType)
            {
                var dictUri = new Uri("/Autodesk.BIMContent.Inventor.Addin;component/Themes/DarkTheme.xaml", UriKind.Relative);
                CeUtils.ChangeTheme(this.Resources.MergedDictionaries, dictUri);
            }
            else
            {
                var dictUri = new Uri("/Autodesk.BIMContent.Inventor.Addin;component/Themes/LightTheme.xaml", UriKind.Relative);
                CeUtils.ChangeTheme(this.Resources.MergedDictionaries, dictUri);
            }
        }

        #endregion

        /// <summary>
        /// Force saving of the pending data editing
        /// </summary>
        public void CommitDataEdit()
        {
            if (activeData == null) return;

            // This commits the whole row and also leaves edit mode.
            activeData.CommitEdit(DataGridEditingUnit.Row, true);
        }

        private void moreButton_Click(object sender, RoutedEventArgs e)
        {
            // Locate the context menu defined in XAML resources
            var contextMenu = this.FindResource("customContextMenu") as ContextMenu;
            if (contextMenu != null)
            {
                // Set the PlacementTarget for proper positioning
                contextMenu.PlacementTarget = sender as System.Windows.Controls.Button;
                contextMenu.IsOpen = true;
            }
        }

        private void Data_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both handlers are detached while the selection panel is refilled, so setting Text
            // and SelectedIndex below does not write back to the parameters or save. They are
            // attached again only in the non-empty branch.
            SelectedParamType.SelectionChanged -= SelectedParamType_SelectionChanged;
            SelectedParamAssociation.SelectionChanged -= SelectedParamAssociation_SelectionChanged;

            bool isCustom = true;
            bool singleGroup = true;
            string group = string.Empty;

            var list = activeData.SelectedItems;

            foreach (CeRevitParameter param in list)
            {
                // An empty GroupName counts as "no group yet", so the next row's group becomes the
                // one compared against.
                if (string.IsNullOrEmpty(group))
                {
                    group = param.GroupName;
                }
                else if (!group.Equals(param.GroupName))
                {
                    singleGroup = false;
                }

                if (!param.UserDefined)
                {
                    isCustom = false;
                }
            }

            int count = list.Count;
            if (count > 0)
            {
                (DataContext as CeBimPropertiesViewModel).EnableRemoveCustom = isCustom;

                // only parameter type needs type of value to create custom parametre
                var firstItem = list[0] as CeRevitParameter;
                // Only user-defined Number or Integer parameters may have their type changed.
                var isFormula = firstItem.ParamType == ParameterDataType.Number || firstItem.ParamType == ParameterDataType.Integer;
                SelectedParamType.IsEnabled = firstItem.UserDefined && isFormula;
                // A non-editable ComboBox only shows text that matches an item. Making the
                // disabled box editable lets it display the type name or "Varies".
                SelectedParamType.IsEditable = !SelectedParamType.IsEnabled;
                // For example, three selected rows show "Varies".
                SelectedParamType.Text = (count == 1) ? firstItem.ParamType.ToString() : "Varies";
                SelectedParamType.SelectionChanged += SelectedParamType_SelectionChanged;

                SelectedParamGroup.Text = singleGroup ? firstItem.GroupName : "Varies";

                // The enum value is used directly as an item index, so the Associations list must
                // follow the InstanceTypeAssociation order. -1 clears the box when several rows or
                // a built-in parameter are selected.
                SelectedParamAssociation.SelectedIndex = count == 1 && firstItem.UserDefined ? (int)firstItem.Association : -1;
                SelectedParamAssociation.SelectionChanged += SelectedParamAssociation_SelectionChanged;
                // Only the first row's UserDefined flag is checked here, along with all rows
                // sharing one group.
                SelectedParamAssociation.IsEnabled = singleGroup && firstItem.UserDefined;

            }
            else
            {
                (DataContext as CeBimPropertiesViewModel).EnableRemoveCustom = false;
                // With no rows selected, the panel is cleared and removal is disabled.
                SelectedParamType.Text = string.Empty;
                SelectedParamGroup.Text = string.Empty;
                SelectedParamAssociation.Text = string.Empty;
            }

            (DataContext as CeBimPropertiesViewModel).ResetInvalidParameters();
        }

        /// <summary>
        /// The picked value type is applied to every selected row and then saved at once.
        /// </summary>
        private void SelectedParamType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedParamType.SelectedItem == null)
                return;
            var paramType = (ParameterDataType)Enum.Parse(typeof(ParameterDataType), SelectedParamType.SelectedItem.ToString());
            foreach (CeRevitParameter param in activeData.SelectedItems)
            {
                param.ParamType = paramType;
            }
            (DataContext as CeBimPropertiesViewModel).SaveData();
        }

        private void SelectedParamAssociation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Parsing SelectedItem.ToString() requires each item's text to match an
            // InstanceTypeAssociation member name.
            var association = (InstanceTypeAssociation)Enum.Parse(typeof(InstanceTypeAssociation), SelectedParamAssociation.SelectedItem.ToString());
            var list = activeData.SelectedItems;
            foreach (CeRevitParameter param in list)
            {
                // The new association is applied to every selected row and then saved at once.
                param.Association = association;
            }
            (DataContext as CeBimPropertiesViewModel).SaveData();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var list = activeData.SelectedItems;
            (DataContext as CeBimPropertiesViewModel).RemoveCustomParameter(list);
        }

        private void ValidationError(object sender, ValidationErrorEventArgs e)
        {
            var param = (sender as DataGrid).SelectedItem as CeRevitParameter;
            (DataContext as CeBimPropertiesViewModel).ProcessInvalidParameter(param.Id, e.Action == ValidationErrorEventAction.Removed);
        }
    }
}
