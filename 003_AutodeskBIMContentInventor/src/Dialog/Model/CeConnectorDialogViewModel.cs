/*
 * Backs a connector dialog by exposing height, width and diameter text fields, a filtered view of
 * the remaining parameters, and commands that forward to an IConnectorDialogEventsHandler. The
 * parameters live in a connector behavior, which is either a CeRevitConnectorBehavior (read
 * through Parameters, saved from MemoryDB) or a plain parameter list. A size edit goes from the
 * text through TrySetFromUserInput into the parameter, then UpdateDimensionEvent writes the
 * converted value onto the connector geometry and asks for a preview. OnConnectorUpdate goes the
 * other way, reading geometry into the fields while OnConnectorUpdateFlag keeps the first path
 * from running. OK and Apply save the check boxes and parameters onto the connector before calling
 * the handler, and OK, Apply, Cancel and activation of another part or assembly document detach
 * the document-activation handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.InventorInternal.ConnectorBehavior;
using Autodesk.BIMContent.Inventor.API.InventorInternal.GeometryData;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Utility;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public class CeConnectorDialogViewModel : INotifyPropertyChanged
    {
        private System.Windows.Media.ImageSource pickBtnImage;
        
        private System.Windows.Media.ImageSource directionFlipBtnImage;
        
        /// <summary>
        /// Receives OK, Apply, Cancel, preview, click and commit requests; the dialog itself never
        /// writes the model directly.
        /// </summary>
        protected IConnectorDialogEventsHandler handler;
        
        /// <summary>
        /// Backing store for ParametersView; GetListTypeParameter clears and refills it with the
        /// behavior's own parameter objects, not copies.
        /// </summary>
        private readonly ObservableCollection<CeRevitParameter> revitParameters;

        /// <summary>
        /// Set from outside through EnableControls; together with isReferenceExist it gates the OK
        /// and Apply buttons.
        /// </summary>
        private bool isNoError;

        /// <summary>
        /// True only after OnConnectorUpdate found a positioned connector with a direction.
        /// </summary>
        private bool isReferenceExist;

        private bool changeHeightCheckBox;

        private bool changeWidthCheckBox;

        private bool changeDiameterCheckBox;

        private bool menuOpen;
        
        private readonly ApplicationEventsSink_OnActivateDocumentEventHandler applicationEventsSink_OnActivateDocumentEventHandlerDelegate;

        /// <summary>
        /// Set only through CommandGuard in OnConnectorUpdate; while true, UpdateDimensionEvent
        /// returns at once and the size setters raise PropertyChanged.
        /// </summary>
        private bool OnConnectorUpdateFlag { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected CeConnector connector;
        
        /// <summary>
        /// When true, Apply is disabled even if OK is enabled; SetEditContext can change it after
        /// construction.
        /// </summary>
        protected bool isEditing;

        public ICollectionView ParametersView { get; set; }

        public CeIDialogService FormulaDialog { get; private set; }
        
        /// <summary>
        /// Declared dynamic because it may hold a CeRevitConnectorBehavior or a
        /// List&lt;CeRevitParameter&gt;, and members such as Parameters and MemoryDB are reached
        /// without a cast.
        /// </summary>
        protected dynamic connectorBehavior;
        
        protected List<CeRevitParameter> ConnectorBehaviorParameters
        {
            // A non-behavior value is returned as is, so in that case the field must already hold
            // the parameter list.
            get { return connectorBehavior is CeRevitConnectorBehavior ? connectorBehavior.Parameters : connectorBehavior; }
        }
        
        /// <summary>
        /// Built-in parameter ids matched against BuiltInParameterId; all seven are left out of the
        /// generic list by GetListTypeParameter, and width, height and diameter are edited through
        /// their own properties.
        /// </summary>
        protected const int selectedShapeTypeNum = -1133400;

        protected const int widthNum = -1133403;
        
        protected const int heightNum = -1133404;
        
        protected const int ductSystemClassificationNum = -1133408;
        
        protected const int pipeSystemClassificationNum = -1133410;
        
        protected const int diameterNum = -1133415;

        protected const int systemTypeNum = -1140018;

        public string NameOfConnector
        {
            // Every "Connector" in the enum name gets a leading space, e.g. PipeConnector becomes
            // "Pipe Connector".
            get { return connector.ConnectorType.ToString().Replace("Connector", " Connector"); }
        }
        
        public bool ChangeDiameterCheckBox
        {
            get
            {
                return changeDiameterCheckBox;
            }

            set
            {
                changeDiameterCheckBox = value;
                OnPropertyChanged(nameof(ChangeDiameterCheckBox));
            }
        }

        public bool ChangeHeightCheckBox
        {
            get
            {
                return changeHeightCheckBox;
            }

            set
            {
                changeHeightCheckBox = value;
                OnPropertyChanged(nameof(ChangeHeightCheckBox));
            }
        }

        public bool ChangeWidthCheckBox
        {
            get
            {
                return changeWidthCheckBox;
            }

            set
            {
                changeWidthCheckBox = value;
                OnPropertyChanged(nameof(ChangeWidthCheckBox));
            }
        }

        public bool MenuOpen
        {
            get { return menuOpen; }
            set
            {
                // Only closing is accepted from the view; a true value is ignored, so the menu
                // opens only through OpenMenu.
                if (value == false)
                {
                    menuOpen = value;
                    OnPropertyChanged("MenuOpen");
                }
            }
        }

        public string Height
        {
            get
            {
                // The first parameter with the height id wins; if none exists the field shows an
                // empty string.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == heightNum);
                // With no active document the value is formatted with null units.
                string result = param?.FormatForDisplay(CeAddInGlobals.ActiveDocument == null ? null : CeAddInGlobals.ActiveDocument.UnitsOfMeasure) ?? string.Empty;
                return result;
            }

            set
            {
                // Without a height parameter the input is silently dropped.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == heightNum);
                if (param != null)
                {
                    string errorText;
                    // Unparseable text surfaces as an ArgumentException carrying the parser's
                    // message, so the caller sees the failure instead of a stale value.
                    if (!param.TrySetFromUserInput(value, out errorText))
                        throw new ArgumentException(errorText);

                    // A null numeric value skips the sign check; only a value below zero is
                    // rejected.
                    double? numericValue = param.AsDouble();
                    if (numericValue != null && numericValue < 0)
                        throw new ArgumentException("Size parameter must be greater than 0.");

                    // Pushes the new size onto the connector geometry unless OnConnectorUpdate is
                    // running.
                    this.UpdateDimensionEvent();
                    // The notification is raised only when the value came from the geometry in
                    // OnConnectorUpdate; typed input already shows its own text.
                    if (OnConnectorUpdateFlag)
                        OnPropertyChanged(nameof(Height));
                }
            }
        }
        public string Width
        {
            get
            {
                // Same lookup and formatting as Height, keyed on the width id.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == widthNum);
                string result = param?.FormatForDisplay(CeAddInGlobals.ActiveDocument == null ? null : CeAddInGlobals.ActiveDocument.UnitsOfMeasure) ?? string.Empty;
                return result;
            }

            set
            {
                // Same validation and geometry push as the Height setter.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == widthNum);
                if (param != null)
                {
                    string errorText;
                    if (!param.TrySetFromUserInput(value, out errorText))
                        throw new ArgumentException(errorText);

                    double? numericValue = param.AsDouble();
                    if (numericValue != null && numericValue < 0)
                        throw new ArgumentException("Size parameter must be greater than 0.");

                    this.UpdateDimensionEvent();
                    if (OnConnectorUpdateFlag)
                        OnPropertyChanged(nameof(Width));
                }
            }
        }
        public string Diameter
        {
            get
            {
                // Holds the full diameter; UpdateDimensionEvent halves it into a radius for the
                // geometry.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == diameterNum);
                string result = param?.FormatForDisplay(CeAddInGlobals.ActiveDocument == null ? null : CeAddInGlobals.ActiveDocument.UnitsOfMeasure) ?? string.Empty;
                return result;
            }

            set
            {
                // Same validation and geometry push as the Height setter, keyed on the diameter
                // id.
                var param = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == diameterNum);
                if (param != null)
                {
                    string errorText;
                    if (!param.TrySetFromUserInput(value, out errorText))
                        throw new ArgumentException(errorText);

                    double? numericValue = param.AsDouble();
                    if (numericValue != null && numericValue < 0)
                        throw new ArgumentException("Size parameter must be greater than 0.");
                    
                    this.UpdateDimensionEvent();
                    if (OnConnectorUpdateFlag)
                        OnPropertyChanged(nameof(Diameter));
                }
            }
        }

        public bool OkButtonEnabled
        {
            // For example, with no error and a picked reference OK is enabled even while editing
            // an existing connector.
            get { return isNoError && this.isReferenceExist; }
        }

        public bool ApplyButtonEnabled
        {
            // Apply additionally requires that the dialog is not in edit context.
            get { return isNoError && this.isReferenceExist && !isEditing; }
        }

        public System.Windows.Media.ImageSource PickBtnImage
        {
            get { return pickBtnImage; }
            set { pickBtnImage = value; }
        }

        public System.Windows.Media.ImageSource DirectionFlipBtnImage
        {
            get { return directionFlipBtnImage; }
            set { directionFlipBtnImage = value; }
        }
        
        /// <summary>
        /// The dialog edits the behavior's parameters (a behavior object or a plain list); the
        /// connector's size choices start from the connector, and the dialog is cancelled when
        /// another document becomes active.
        /// </summary>
        public CeConnectorDialogViewModel(IConnectorDialogEventsHandler handler, CeConnector connector, bool isEditContext, object connectorBehavior)
        {
            // The handler and connector are kept for every later command; the behavior is stored
            // before GetListTypeParameter reads it.
            this.handler = handler;
            this.connector = connector;
            this.isEditing = isEditContext;
            this.connectorBehavior = connectorBehavior;
            // Starts with no error, so only a missing reference disables the buttons at first.
            isNoError = true;
            // A null connector leaves all three check boxes cleared.
            changeHeightCheckBox = connector?.ChangeHeightCheckBox ?? false;
            changeWidthCheckBox = connector?.ChangeWidthCheckBox ?? false;
            changeDiameterCheckBox = connector?.ChangeDiameterCheckBox ?? false;
            revitParameters = new ObservableCollection<CeRevitParameter>();
            // The list is filled before the default view is taken, so the grid starts populated.
            GetListTypeParameter();
            ParametersView = System.Windows.Data.CollectionViewSource.GetDefaultView(revitParameters);
            OkCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonOkClick);
            CancelCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonCancelClick);
            HelpCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonHelpClick);
            ApplyCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonApplyClick);
            SelectCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonSelectClick);
            FlipDirectionCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonFlipDirectionClick);
            ParameterChanged = new CommunityToolkit.Mvvm.Input.RelayCommand(RefreshParameters);
            FormulaCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonFormulaClick);
            OpenDialogCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonEditClick);
            ClearCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<object>(ButtonClearClick);
            // The delegate is held in a field so the OK, Apply, Cancel and activation paths can
            // remove this exact subscription.
            applicationEventsSink_OnActivateDocumentEventHandlerDelegate = ApplicationEventsSink_OnActivateDocument;
            (CeAddInGlobals.Application as global::Inventor.Application).ApplicationEvents.OnActivateDocument += applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
        }

        public ICommand OkCommand { get; private set; }
        
        public ICommand CancelCommand { get; private set; }
        
        public ICommand HelpCommand { get; private set; }
        
        public ICommand ApplyCommand { get; private set; }
        
        public ICommand SelectCommand { get; private set; }
        
        public ICommand FlipDirectionCommand { get; private set; }
        
        public ICommand ParameterChanged { get; private set; }
        
        public ICommand FormulaCommand { get; private set; }
        
        public ICommand OpenDialogCommand { get; private set; }
        
        public ICommand ClearCommand { get; private set; }

        /// <summary>
        /// Closes the dialog when another part or assembly becomes active, and makes sure that
        /// document has a UI manager.
        /// </summary>
        private void ApplicationEventsSink_OnActivateDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap Context, out HandlingCodeEnum handlingCode)
        {
            // Defaults to not handled for part and assembly documents.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            // Other document types are marked handled and leave the dialog open.
            if (((Document)documentObject).DocumentType != DocumentTypeEnum.kAssemblyDocumentObject 
                && ((Document)documentObject).DocumentType != DocumentTypeEnum.kPartDocumentObject)
            {
                handlingCode = HandlingCodeEnum.kEventHandled;
                return;
            }

            // Before the switch the dialog is cancelled and the subscription dropped, so later
            // activations no longer reach this instance.
            if (beforeOrAfter == EventTimingEnum.kBefore)
            {
                this.handler.OnCancel();
                if (applicationEventsSink_OnActivateDocumentEventHandlerDelegate != null)
                    (CeAddInGlobals.Application as global::Inventor.Application).ApplicationEvents.OnActivateDocument -= applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            }
            else if (beforeOrAfter == EventTimingEnum.kAfter)
            {
                // After the switch a UI manager is created only when the document has none,
                // reusing the current manager's connector and void geometry managers.
                var uiInvocator = CeDocumentManager.Instance.GetDocumentUIManager(documentObject);
                if (uiInvocator == null)
                    CeDocumentManager.Instance.AddDocumentUIManager(documentObject, CeDocumentManager.Instance.Current.ConnectorManager, CeDocumentManager.Instance.Current.VoidGeometryManager);
            }
        }

        public void ButtonOkClick(object sender)
        {
            // The guard is handed a setter for handler.IsCloseButtonPressed, so the handler can
            // tell that the closing came from a button.
            using (new CommandGuard(value => handler.IsCloseButtonPressed = value))
            {
                // Check boxes and parameters go onto the connector first, so OnOK receives the
                // edited connector.
                this.SaveParameters();
                handler.OnOK(connector);
                if (applicationEventsSink_OnActivateDocumentEventHandlerDelegate != null)
                    (CeAddInGlobals.Application as global::Inventor.Application).ApplicationEvents.OnActivateDocument -= applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            }
        }

        public void ButtonCancelClick(object sender)
        {
            // Nothing is saved; the handler discards the edits.
            using (new CommandGuard(value => handler.IsCloseButtonPressed = value))
            {
                handler.OnCancel();
                if (applicationEventsSink_OnActivateDocumentEventHandlerDelegate != null)
                    (CeAddInGlobals.Application as global::Inventor.Application).ApplicationEvents.OnActivateDocument -= applicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            }
        }

        public void ButtonHelpClick(object sender)
        {
            // Connector types missing from the map keep an empty URL and the method returns
            // without opening anything.
            string url = string.Empty;
            var urlMapping = new Dictionary<CeConnectorType, string>()
            {
                { CeConnectorType.PipeConnector, Properties.Resources.RES_HELP_URL_CON_PIPE },
                { CeConnectorType.DuctConnector, Properties.Resources.RES_HELP_URL_CON_DUCT },
                { CeConnectorType.ElectricalCableTrayConnector, Properties.Resources.RES_HELP_URL_CON_CABLE },
                { CeConnectorType.ElectricalConnector, Properties.Resources.RES_HELP_URL_CON_ELEC },
                { CeConnectorType.ElectricalConduitConnector, Properties.Resources.RES_HELP_URL_CON_COND }
            };

            if (urlMapping.ContainsKey(this.connector.ConnectorType))
                url = urlMapping[this.connector.ConnectorType];
            if (string.IsNullOrEmpty(url))
                return;
            try
            {
                // Shell execution lets the operating system open the URL with its default handler.
                var psi = new ProcessStartInfo { FileName = url, UseShellExecute = true };
                Process.Start(psi);
            }
            catch (Exception)
            {
                // A failure to start the process is only logged; the dialog stays usable.
                Logger.Error("Unable to open help URL: " + url);
            }
        }

        public void ButtonApplyClick(object sender)
        {
            // Unlike OK, the dialog stays open after Apply, so the working state is rebuilt below.
            using (new CommandGuard(value => handler.IsCloseButtonPressed = value))
            {
                this.SaveParameters();
                handler.OnApply(connector);
                if (applicationEventsSink_OnActivateDocumentEventHandlerDelegate != null)
                    (CeAddInGlobals.Application as global::Inventor.Application).ApplicationEvents.OnActivateDocument -= applicationEventsSink_OnActivateDocumentEventHandlerDelegate;

                // The connector receives deep copies of the current parameters, so edits made
                // after Apply do not change what was applied.
                var newParams = new List<CeRevitParameter>();
                foreach (var param in ConnectorBehaviorParameters)
                {
                    newParams.Add(param.DeepCopy());
                }
                connector.Parameters = newParams;

                // A behavior object gets the copies as its MemoryDB and is then replaced by its
                // own deep copy to carry on editing.
                if (connectorBehavior is CeRevitConnectorBehavior)
                {
                    connectorBehavior.MemoryDB = newParams;
                    connectorBehavior = (connectorBehavior as CeRevitConnectorBehavior)?.DeepCopy();
                }
                else
                {
                    // A plain list is replaced by a second round of copies, so the working list
                    // and connector.Parameters share no objects.
                    connectorBehavior = newParams;
                    connectorBehavior = (connectorBehavior as List<CeRevitParameter>)
                        ?.Select(x => x.DeepCopy()).ToList();
                }
                // The grid is rebuilt from the new working parameters, since the old objects are
                // no longer edited.
                this.GetListTypeParameter();
                ParametersView.Refresh();
            }
        }

        public void ButtonSelectClick(object sender)
        {
            this.BeginSelection();
        }

        public void ButtonFlipDirectionClick(object sender)
        {
            // Without a direction there is nothing to flip and no preview is requested.
            if (connector.GetDirection() != null)
            {
                // Each component is negated, e.g. (0, 0, 1) becomes (0, 0, -1), and the vector is
                // assigned back through the Direction setter.
                var direction = connector.Direction;
                direction.X = -direction.X;
                direction.Y = -direction.Y;
                direction.Z = -direction.Z;
                connector.Direction = direction;
                // The normal flag is toggled together with the vector, so flipping twice restores
                // both.
                connector.ReverseNormal = !connector.ReverseNormal;
                this.handler.OnUpdatePreview();
            }
        }
        
        private void RefreshParameters()
        {
            // Rebuilds the list from the behavior; bound to the ParameterChanged command.
            this.GetListTypeParameter();
        }

        public void ButtonFormulaClick(object sender)
        {
            // The sender must be an object array holding the parameter at index 0 and the value
            // passed to the handler at index 1.
            object[] senderObjs = (object[])sender;
            var param = senderObjs[0] as CeRevitParameter;
            // A parameter with no CAD parameter name goes straight to the formula editor instead
            // of the menu.
            if(string.IsNullOrEmpty(param.CADParameter?.Name))
            {
                ButtonEditClick(senderObjs[0]);
                return;
            }
            else
            {
                // The handler receives the second array element before the menu is opened.
                this.handler.OnClick(senderObjs[1]);
                this.OpenMenu();
            }

        }

        public void ButtonEditClick(object sender)
        {
            var parameter = sender as CeRevitParameter;
            if (parameter != null)
            {
                // The dialog's result is handled by CeUtils.FormulaDialogResult with the chosen
                // selection and parameter.
                this.FormulaDialog = new CeFormulaDialogService((selection, par) => 
                { 
                    CeUtils.FormulaDialogResult(selection, par); 
                }, parameter, null);
                this.FormulaDialog.Show();

                // The grid edit is committed and the view refreshed so the parameter's new state
                // is shown.
                handler.CommitEdit();
                ParametersView.Refresh();
            }
        }

        public void ButtonClearClick(object sender)
        {
            // Any sender that is not a CeRevitParameter is ignored.
            var parameter = sender as CeRevitParameter;
            if (parameter != null)
            {
                // The built-in definition with the same id supplies the data that is copied back
                // onto the edited parameter.
                var param = RevitBuiltInUtils.GetBuiltInParameterById(parameter.BuiltInParameterId) as CeRevitParameter;
                parameter.SetSpecificData(param);
                handler.CommitEdit();
                ParametersView.Refresh();
            }
        }

        private void OpenMenu()
        {
            // Sets the field directly because the MenuOpen setter only accepts false.
            menuOpen = true;
            OnPropertyChanged(nameof(MenuOpen));
        }

        public void EnableControls(bool enabled)
        {
            // The flag is stored and both button states are re-notified so the view re-reads them.
            this.isNoError = enabled;
            this.UpdateControls();
        }

        public void SetEditContext(CeConnector connector, bool isEditing)
        {
            // Switches the dialog to another connector without rebuilding the parameter list.
            this.connector = connector;
            this.isEditing = isEditing;
            this.UpdateControls();
        }

        public virtual void OnConnectorUpdate()
        {
            // An unknown graphics type is turned into a preview object before the geometry is
            // read.
            if (connector?.ConnectorGraphicsType == CeConnectorGraphicsType.Unknown)
                connector.ConnectorGraphicsType = CeConnectorGraphicsType.PreviewSizeObject; 

            // A connector counts as referenced only when it has both a dependent position entity
            // and a direction.
            if (connector != null && connector.DependentPositionEntity != null && connector.GetDirection() != null)
            {
                // Null when the connector is not multi-shape, which sends the code to the circular
                // branch below.
                dynamic result = connector as CeMultiShapeConnector;
                try
                {
                    // While the guard is active the setters below skip UpdateDimensionEvent and
                    // raise change notifications instead.
                    using (new CommandGuard(value => OnConnectorUpdateFlag = value))
                    {
                        // Rectangular-style geometry fills Width from its width and Height from
                        // its Length.
                        if ((result?.ConnectorGraphicsType == CeConnectorGraphicsType.PreviewSizeObject) || (result?.ConnectorGraphicsType == CeConnectorGraphicsType.OriginalSizeObject))
                        {
                            var length = result.Length;
                            var width = result.Width;
                            // Geometry is in centimetres and is converted to the system unit, then
                            // written with the invariant culture.
                            Width = CeUtils.ConvertCmToSystem(width).ToString(CultureInfo.InvariantCulture);
                            Height = CeUtils.ConvertCmToSystem(length).ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Circular geometry gives the diameter, e.g. a radius of 1.5 cm
                            // becomes 3 cm before conversion.
                            var radius = (result != null ? result : connector as CeCircularConnector).Radius;
                            Diameter = CeUtils.ConvertCmToSystem(2 * radius).ToString(CultureInfo.InvariantCulture);
                        }
                        // The preview is refreshed while the guard is still active.
                        this.handler.OnUpdatePreview();
                    }
                }
                catch (Exception ex)
                {
                    // A failed read is only logged, and the reference is still marked present.
                    Logger.Warn("[CeConnectorDialogViewModel] OnConnectorUpdate: size-field update failed: " + ex.Message, ex);
                }

                this.isReferenceExist = true;
            }
            else
            {
                this.isReferenceExist = false;
            }

            // The buttons are re-evaluated against the new reference state, then selection
            // restarts through the subclass hook.
            this.UpdateControls();
            this.BeginSelection();
        }

        public void UpdateDimensionEvent()
        {
            // Ignored while OnConConnectorUpdate is copying geometry into the fields, which would
            // otherwise write the same values straight back.
            if (OnConnectorUpdateFlag == true)
                return;
            var unitsOfMeasure = CeAddInGlobals.ActiveDocument == null ? null : CeAddInGlobals.ActiveDocument.UnitsOfMeasure;
            dynamic result = connector as CeMultiShapeConnector;
            if (result?.ConnectorGraphicsType == CeConnectorGraphicsType.PreviewSizeObject || result?.ConnectorGraphicsType == CeConnectorGraphicsType.OriginalSizeObject)
            {
                // A missing parameter converts to 0.0 in Inventor database units.
                var paramHeightConvert = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == heightNum)?.AsInventorDatabaseUnits(unitsOfMeasure) ?? 0.0;
                var paramWidthConvert = ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == widthNum)?.AsInventorDatabaseUnits(unitsOfMeasure) ?? 0.0;
                // Geometry is written only when either size differs from the current Length or
                // Width.
                if (paramHeightConvert != result?.Length || paramWidthConvert != result?.Width)
                {
                    result.Length = paramHeightConvert;
                    result.Width = paramWidthConvert;
                }
            }
            else
            {
                // Uses the multi-shape connector when present, otherwise the connector as a
                // circular connector.
                var r = result != null ? result : connector as CeCircularConnector;
                // The diameter is halved into a radius, e.g. a 5 cm diameter gives a radius of 2.5
                // cm.
                var paramRadiusConvert = (ConnectorBehaviorParameters.FirstOrDefault(e => e.BuiltInParameterId == diameterNum)?.AsInventorDatabaseUnits(unitsOfMeasure) ?? 0.0) / 2.0;
                if (paramRadiusConvert != r?.Radius)
                    r.Radius = paramRadiusConvert;
            }
            // The preview is requested on each call that gets past the guard check, whether or not
            // the geometry changed.
            this.handler.OnUpdatePreview();
        }


        /// <summary>
        /// Empty hook for subclasses; called by the Select button and at the end of
        /// OnConnectorUpdate.
        /// </summary>
        protected virtual void BeginSelection()
        {

        }
        
        protected void GetListTypeParameter()
        {
            // Cleared first so repeated calls do not duplicate entries.
            this.revitParameters.Clear();
            foreach (var param in ConnectorBehaviorParameters.Where(param => param.BuiltInParameterId != systemTypeNum
                                                                             && param.BuiltInParameterId != diameterNum
                                                                             && param.BuiltInParameterId != pipeSystemClassificationNum
                                                                             && param.BuiltInParameterId != ductSystemClassificationNum
                                                                             && param.BuiltInParameterId != widthNum
                                                                             && param.BuiltInParameterId != heightNum
                                                                             && param.BuiltInParameterId != selectedShapeTypeNum))
            {
                // The same objects are added, so grid edits change the behavior's parameters
                // directly.
                this.revitParameters.Add(param);
            }
        }
        
        protected void UpdateControls()
        {
            // Both properties are computed, so only notifications are needed for the view to
            // re-read them.
            this.OnPropertyChanged(nameof(OkButtonEnabled));
            this.OnPropertyChanged(nameof(ApplyButtonEnabled));
        }

        protected void SaveParameters()
        {
            // The check box states are copied back so the connector keeps them for the next
            // dialog.
            connector.ChangeHeightCheckBox = changeHeightCheckBox;
            connector.ChangeWidthCheckBox = changeWidthCheckBox;
            connector.ChangeDiameterCheckBox = changeDiameterCheckBox;

            // A behavior supplies its MemoryDB; a plain list is assigned as the same list object.
            connector.Parameters = this.connectorBehavior is CeRevitConnectorBehavior ? connectorBehavior.MemoryDB : connectorBehavior;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Nothing is raised when no one is subscribed; the name defaults to the calling
            // member.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
