using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Inventor;
using View = Inventor.View;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Helper base class for interactive commands in Inventor. Encapsulates the processing
    /// of the basic Inventor commands after their initial activation (mouse move, mouse down,
    /// mouse up, selection). Help context logic is also encapsulated.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>Inventor help context (F1 for context sensitive help) in a Framework command:</b>
    /// </para>
    /// <para>
    /// In a Framework interactive command, if help is needed the
    /// <see cref="M:Autodesk.InventorAddins.Common.FwInteractiveCommand.OnHelp"/> method should be
    /// overridden. The help source parameter identifies the source of the help, that is if the help
    /// is triggered through F1 or through "How To".
    /// </para>
    /// <para>
    /// <b>Dynamic Changes in MarkingMenu OK Button:</b>
    /// </para>
    /// <para>
    /// The <see cref="OKButtonEnabled"/> method can be used to enable and disable or grey out and
    /// enable the Marking Menu OK button dynamically.This is useful if a command has
    /// clickable components.
    /// </para>
    /// </remarks>
    /// <example>
    /// <para>
    /// <b>Example:</b>OnStart Override to allow selection events
    /// <code language="C#">
    /// override bool OnStart()
    /// { 
    ///    FwInteractiveCommand fwInteractiveCmd = this as FwInteractiveCommand;
    ///    if ( fwInteractiveCmd != null )
    ///       fwInteractiveCmd.UseSelectEvents = true;
    ///    
    ///    return true;
    /// }
    /// </code>
    /// </para>
    /// </example>
    public abstract partial class FwInteractiveCommand : FwCommand
    {
        #region Constructors

        /// <summary>
        /// Creates an interactive command. It implicitly will be created as a temporary command. 
        /// If the <see cref="Autodesk.InventorAddins.Common.FwCommand.Start()"/> method is not called later
        /// by the client code (e.g. in the Inventor event handler for the command), then the
        /// command instance will be removed by the garbage collector.</summary>
        protected FwInteractiveCommand()
            : base(true)
        {
            // The tracker is null between Deactivate and the next Activate, so a command built
            // then hooks no close-document handler.
            if ( s_closeDocumentTracker != null )
                s_closeDocumentTracker.EnsureEventHandler();

            // Set before anything else runs so base-class code that checks IsInteractive sees this
            // as an interactive command.
            IsInteractive = true;

            // User input events are fetched here rather than in OnStart, so every instance holds
            // them from construction even if Start is never called.
            m_userInputEvents = FwGlobalUtils.InventorCommandManager.UserInputEvents;
        }

        // Creates a copy of an already existing button definition. It provides a convenient
        // way to create new button definitions without a need to have on hand (in the associated
        // resource file) original strings for the copied button.
        // Param 'inventorInternalName' - internal name of Inventor button definition to be copied.
        // Param 'internalName' - internal name of new Inventor button being created.
        // Param 'icon' - An optional icon for the new button.
        // Returns the created button definition.
        private static ButtonDefinition copyInventorButtonDefinition(string inventorInternalName,
            string internalName, System.Drawing.Icon icon = null)
        {
            // The copy takes the display name, classification, description and tooltip from an
            // existing Inventor definition, so no resource strings are needed for it.
            ControlDefinitions controlDefs = FwGlobalUtils.InventorCommandManager.ControlDefinitions;
            // The indexer lookup by internal name is cast straight to ButtonDefinition; a name
            // that resolves to another control type fails on this cast.
            ButtonDefinition origButtonDef = (ButtonDefinition)controlDefs[inventorInternalName];
            string displayName = origButtonDef.DisplayName;
            CommandTypesEnum commandTypes = origButtonDef.Classification;
            string descriptionText = origButtonDef.DescriptionText;
            string toolTipText = origButtonDef.ToolTipText;

            if (icon != null)
            {
                // The icon yields both a small and a large picture for the new definition.
                FwCommandFactory.GetPictureFromIcon(icon, out stdole.IPictureDisp smallIcon, out stdole.IPictureDisp largeIcon);

                return controlDefs.AddButtonDefinition(displayName, internalName, commandTypes,
                    Type.Missing, descriptionText, toolTipText, smallIcon, largeIcon,
                    ButtonDisplayEnum.kDisplayTextInLearningMode);
            }
            else
            {
                // Without an icon both picture arguments are Type.Missing, so the copied button
                // has no images.
                return controlDefs.AddButtonDefinition(displayName, internalName, commandTypes,
                    Type.Missing, descriptionText, toolTipText, Type.Missing, Type.Missing,
                    ButtonDisplayEnum.kDisplayTextInLearningMode);
            }
        }

        ///<summary>
        ///<para>
        /// Activates the interactive command.
        /// </para>
        /// 
        /// </summary>
        /// <returns>
        ///<para>
        /// true: interaction successfully started
        /// false: interaction not successfully started
        ///</para>
        ///</returns>
        protected override bool OnStart()
        {
            // No active document means nothing to interact with; returning false reports a failed
            // start.
            if ( FwDocumentUtils.ActiveDocument == null )
                return false;

            // Interaction events must exist before the marking menu and dialog are set up, and
            // before StartInteraction calls Start on them.
            SetupInteractionEvents();
            SetupMarkingMenu();

            // The dialog is created before the interaction starts but shown only after it, so it
            // appears while the command is already interacting.
            InitDialog();

            StartInteraction();
            ShowDialog();
            return true;
        }

        ///<summary>
        ///<para>
        /// Starts the interaction for the Interactive command. The interactive command cannot
        /// change until the interaction is ended.
        /// </para>
        /// </summary>
        protected void StartInteraction()
        {
            // InteractionStarted becomes true only after Start returns; if Start throws,
            // EndInteraction will not try to stop it.
            InteractionEvents.Start();
            InteractionStarted = true;
        }

        ///<summary>
        ///<para>
        /// Ends the interaction for the interactive command. The interactive command can now be
        /// changed by ending the current interaction
        /// </para>
        /// </summary>
        protected void EndInteraction()
        {
            // Guarded by both checks so EndInteraction can be called repeatedly, or before any
            // events exist, without error.
            if ( m_interactionEvents != null && InteractionStarted )
            {
                m_interactionEvents.Stop();
                InteractionStarted = false;
            }
        }

        #endregion

        #region Marking Menu and Maring Buttons

        /// <summary>
        /// Enable or disable the OK button
        /// </summary>
        /// <param name="enable">
        /// True, to Enable.
        /// False, to Disable.
        /// </param>
        public void OKButtonEnabled(Boolean enable)
        {
            // The radial menu buttons are static, so enabling or disabling here affects the shared
            // OK button for every interactive command.
            MarkingMenuOKButton.Enabled = enable;
            // The dialog's OK button is kept in step with the marking menu button when a dialog
            // exists.
            if (Dialog != null) Dialog.OKButtonEnabled = enable;
        }

        /// <summary>
        /// Is the OK Button Enabled
        /// </summary>
        public bool isOKButtonEnabled
        {
            get{
                // Reports only the marking menu button state, not the dialog's.
                return MarkingMenuOKButton.Enabled;
            }
        }

        /// <summary>
        /// OK runs the command's Execute before Terminate, so the work is done while the command is
        /// still live.
        /// </summary>
        private void okButton_OnExecute(NameValueMap Context)
        {
            Execute();
            Terminate();
        }

        /// <summary>
        /// Cancel terminates without executing.
        /// </summary>
        private void cancelButton_OnExecute(NameValueMap Context)
        {
            Terminate();
        }

        private void userInputEvents_OnRadialMarkingMenu(
            ObjectsEnumerator selectedEntities, SelectionDeviceEnum selectionDevice,
            RadialMarkingMenu radialMenu, NameValueMap additionalInfo)
        {
            OnRadialMarkingMenu(radialMenu);
        }

        /// <summary>
        /// <para>
        /// This method sets the radial marking menu controls of the showing radial marking menu.
        /// It's highly recommended starting from an <see cref="Autodesk.InventorAddins.Common.FwInteractiveCommand"/> 
        /// or directly <see cref="Autodesk.InventorAddins.Common.FwNoDocAddinCommand"/> for radial 
        /// marking menu. Using this method, you can set the necessary or preset buttons 
        /// flexibly. Furthermore, it makes your commands extensible. For example, some other 
        /// commands can be created which use this command as a base command.
        /// </para>
        /// <para>
        /// By default, the method will give a setting for the two radial marking menu controls: 
        /// MarkingMenuOKButton and MarkingMenuCancelButton.
        /// </para>
        /// </summary>
        /// <param name="menu">The radial marking menu to be set</param>
        protected virtual void OnRadialMarkingMenu(RadialMarkingMenu menu)
        {
            // OK sits east and Cancel west; overrides that replace these positions drop the
            // default buttons.
            menu.EastControl = MarkingMenuOKButton;
            menu.WestControl = MarkingMenuCancelButton;
         }

        #endregion

        #region Dialogs

        /// <summary>
        /// <para>
        /// Gets or sets the <see cref="FwCommandDialog"/> command dialog window associated with the
        /// interactive command. If an interactive command needs a command dialog, it can be set up
        /// in <see cref="M:Autodesk.InventorAddins.Common.FwInteractiveCommand.CreateDialog"/>.
        /// </para>
		/// <para>
		/// Note that the command dialog window is owned, created, managed, and deleted by
		/// <see cref="FwInteractiveCommand"/> and users should never create, modify, or delete it
		/// directly.
		/// </para>
        /// </summary>
        protected FwCommandDialog Dialog { get; set; }

        // Whether the command has already been terminated.
        private bool m_commandTerminated;

        #endregion

        #region Interaction events

        /// <summary>
        /// Gets or sets whether the interactive command is interacting.
        /// </summary>
        protected bool InteractionStarted { get; set; }

        /// <summary>
        /// Gets the interaction events associated with the interactive command.
        /// </summary>
        protected InteractionEvents InteractionEvents => m_interactionEvents;

        /// Interaction events in an Inventor interactive command. They are initialized when a
        /// command is activated.
        protected InteractionEvents m_interactionEvents;
        /// Selection events in an Inventor interactive command. They are initialized
        /// when a command is activated.
        protected SelectEvents m_selectEvents;
        /// User input events in an Inventor interactive command. They are initialized
        /// when a command is activated.
        protected UserInputEvents m_userInputEvents;

        /// <summary>
        /// m_commandTerminated is cleared only when a dialog was created, so commands without a
        /// dialog keep whatever value the flag had.
        /// </summary>
        private void InitDialog()
        {
            CreateDialog();
            if (Dialog != null)
                m_commandTerminated = false;
        }

        private void ShowDialog()
        {
            // The dialog is parented to the Inventor main window so it stays in front of it; with
            // no dialog nothing is shown.
            Dialog?.Show(FwGlobalUtils.MainWinHandle == IntPtr.Zero ? null : new MainWindowOwner(FwGlobalUtils.MainWinHandle));
        }

        // Wraps a native window handle so it can act as the owner of a managed dialog.
        private sealed class MainWindowOwner : IWin32Window
        {
            public MainWindowOwner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }

        private void CloseDialog()
        {
            if ( Dialog != null )
            {
                // Disposed and cleared together so a second CloseDialog call does nothing.
                Dialog.Dispose();
                Dialog = null;
            }
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Used to initialize the command dialog. E.g. in a FwInteractiveCommand
        /// </summary>
        protected virtual void CreateDialog()
        {
        }

        ///<summary>
        ///<para>
        /// Called when an interactive command is being activated. It EnableInteraction is set to
        /// true already in OnStart() this method is usually not required to be overridden
        ///</para>
        /// </summary>
        protected virtual void OnActivate()
        {
        }

        /// <summary>
        /// Method for suspending an interactive command 
        /// </summary>
        protected virtual void OnSuspend()
        {
        }
        
        /// <summary>
        /// Method for resuming an interactive command
        /// </summary>
        protected virtual void OnResume()
        {
        }

        /// <summary>
        /// <para>
        /// This method is called when the 'help' button is processed.
        /// </para>
        /// </summary>
        /// <remarks>
        /// The source of the help (press the "F1" key or "How To") is passed in
        /// <paramref name="source"/>.
        /// </remarks>
        /// <param name="source">
        /// The source of the help; that is if the help is triggered through F1 or through "HowTo".
        /// </param>
        protected virtual void OnHelp(HelpSource source)
        {
            // Show the help file. Subclasses may override this method.
            ShowHelp();
        }

        ///<summary>
        ///<para>
        /// The source of the help that is triggered through "F1" or "How To".
        /// </para>
        /// </summary>
        protected enum HelpSource
        {
            ///<summary>
            ///<para>
            /// The source of the help is "F1".
            /// </para>
            /// </summary>
            F1,

            ///<summary>
            ///<para>
            /// The source of the help is "How To".
            /// </para>
            /// </summary>
            HowTo
        }

        #endregion

        #region Selection events

        /// <summary>
        /// Gets or sets whether select events are used by an interactive command.
        /// </summary>
        protected bool UseSelectEvents;

        /// <summary>
        /// Gets the select events associated with an interactive command.
        /// </summary>
        protected SelectEvents SelectionEvents => m_selectEvents;

        /// <summary>
        /// Options for setting the selection filter.
        /// </summary>
        [Flags]
        protected enum SelectionFilterOptions
        {
            /// <summary>
            /// No special options for the selection filter.
            /// </summary>
            None = 0,

            /// <summary>
            /// Only a single object can be selected at a time.
            /// </summary>
            SingleSelect = 0x1,
        }

        /// <summary>
        /// Sets the filter for entities to be selected by the currently enabled select events in the
        /// interactive command. This method resets any existing filter.
        /// </summary>
        /// <param name="filters">The inmtended selection type filters.</param>
        /// <param name="options">Optional options for the selection filter.</param>
        protected void SetSelectionFilter(
            IEnumerable<SelectionFilterEnum> filters, SelectionFilterOptions options = SelectionFilterOptions.None)
        {
            // Filters only apply when select events exist; before setup this call does nothing.
            if (m_selectEvents != null)
            {
                // The existing filter is cleared first, so the new set replaces rather than
                // extends it; an empty sequence leaves no filter.
                m_selectEvents.ClearSelectionFilter();

                foreach (SelectionFilterEnum filter in filters)
                    m_selectEvents.AddSelectionFilter(filter);

                // Single select is set on every call, so omitting the option turns it off.
                m_selectEvents.SingleSelectEnabled = options.HasFlag(SelectionFilterOptions.SingleSelect);
            }
        }
        
        /// <summary>
        /// Enables an interactive command to select.
        /// </summary>
        /// <param name="bEnable"></param>
        protected void EnableSelection(bool bEnable)
        {
            if (m_selectEvents != null)
                m_selectEvents.Enabled = bEnable;
        }

        /// <summary>
        /// Set the seleced entities in this command.
        /// </summary>
        /// <param name="selObjects">
        /// The entities to be selected. 
        ///</param>
		///<example>
		///   <para> 
		///    <b>Example:</b> (of SetSelectEnties)
		///   </para>
		///
		///   <code language="C#">       
		///     object[] objs = new object[] { occ };
		///     SetSelectedEntities( objs );
		///   </code>
		///</example>
        public void SetSelectedEntities(IEnumerable selObjects)
        {
            if (m_selectEvents != null)
            {
                // Existing selections are cleared first, so the passed entities become the whole
                // selection; an empty sequence clears it.
                m_selectEvents.ResetSelections();

                foreach (object selObject in selObjects)
                    m_selectEvents.AddToSelectedEntities(selObject);
            }
        }

        /// <summary>
        /// Reset all selections in this command.
        /// </summary>
        protected void ResetSelection()
		{
			if (m_selectEvents != null)
				m_selectEvents.ResetSelections();
		}

		/// <summary>
		/// <para>
		/// This method is used to determine what is returned in the 'PreSelectEntity' of the program
		/// generated SelectEvent.OnPreSelect.
		/// </para>
		/// </summary>
		/// <param name="PreSelectEntity">
		/// <para>
		/// The input point of the entity. This is the object in which the user has selected.
		/// </para>
		/// </param>
		/// <param name="DoHighlight">
		/// This determines whether the presselected entity should be highlighted.
		/// </param>
		/// <param name="MorePreSelectEntities">
		/// Additional pre-selected entities. This is used when one picked point has several possible
		/// selections.
		/// </param>
		/// <param name="SelectionDevice">
		/// The device that prompted the OnPreSelect event.
		/// </param>
		/// <param name="ModelPosition">
		/// The position [in cm] in the model space.
		/// </param>
		/// <param name="ViewPosition">
		/// The position [in cm] in the view space.
		/// </param>
		/// <param name="View">
		/// The view in which the cursor is located
		/// </param>
		protected virtual void OnPreSelect(
			ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities,
			SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View)
		{
            // The out parameter must be assigned; by default every pre-selected entity is
            // highlighted.
            DoHighlight = true;
		}

        /// <summary>
        /// <para>
        /// This method is called when the cursor is being dragged and is in a position to
        /// pre-select an entity.
        /// </para>
        /// </summary>
        /// <param name="PreSelectEntity">
        /// <para>
        /// The entity under the cursor.
        /// </para>
        /// </param>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located
        /// </param>
        protected virtual void OnPreSelectMouseMove(
            object PreSelectEntity, Point ModelPosition, Point2d ViewPosition, View View)
        {
        }

        /// <summary>
        /// <para>
        /// This method is called when pre-selection of an entity is stopped.
        /// </para>
        /// </summary>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located
        /// </param>
        protected virtual void OnStopPreSelect(
            Point ModelPosition, Point2d ViewPosition, View View)
        {
        }

        /// <summary>
        /// <para>
        /// This method sets up the process for processing a selected entity.
        /// </para>
        /// </summary>
        /// <param name="JustSelectedEntities">
        /// The selected entity.
        /// </param>
        /// <param name="SelectionDevice">
        /// The device that prompted the select event.
        /// </param>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located.
        /// </param>
		protected virtual void OnSelect(
			ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice,
			Point ModelPosition, Point2d ViewPosition, View View)
		{
		}

        /// <summary>
        /// <para>
        /// This method sets up the process for unselecting an entity.
        /// </para>
        /// </summary>
        /// <param name="UnSelectedEntities">
        /// Represents the entities that are to be unselected.
        /// </param>
        /// <param name="SelectionDevice">
        /// The device that prompted the select event
        /// </param>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located
        /// </param>
        protected virtual void OnUnSelect(
			ObjectsEnumerator UnSelectedEntities, SelectionDeviceEnum SelectionDevice,
			Point ModelPosition, Point2d ViewPosition, View View)
		{
		}

        #endregion

        #region Mouse events

        /// Mouse events in an Inventor interactive command.
        protected MouseEvents m_mouseEvents;

        /// <summary>
        /// <para>
        /// This method sets up the steps for performing an interactive command associated with
        /// mouse movement on the screen.
        /// </para>
        /// </summary>
        /// <param name="Button">
        /// The button on the mouse
        /// </param>
        /// <param name="ShiftKeys">
        /// The shift keys that are used.
        /// </param>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located
        /// </param>
        protected virtual void OnMouseMove(
            MouseButtonEnum Button, ShiftStateEnum ShiftKeys,
			Point ModelPosition, Point2d ViewPosition, View View)
        {
        }

        /// <summary>
        /// <para>
        /// This method sets up the steps required for interactive what should happen when a mouse
        /// button on the mouse is pressed down.
        /// </para>
        /// </summary>
        /// <param name="Button">
        /// The Button on the mouse.
        /// </param>
        /// <param name="ShiftKeys">
        /// The shift keys that are used.
        /// </param>
        /// <param name="ModelPosition">
        /// The position [in cm] in the model space.
        /// </param>
        /// <param name="ViewPosition">
        /// The position [in cm] in the view space.
        /// </param>
        /// <param name="View">
        /// The view in which the cursor is located
        /// </param>
        protected virtual void OnMouseDown(
            MouseButtonEnum Button, ShiftStateEnum ShiftKeys,
			Point ModelPosition, Point2d ViewPosition, View View)
		{
		}

        /// <summary>
        /// <para>
        /// This method sets up the steps for creating interactive events.
        /// </para>
        /// </summary>
        protected virtual void OnCreateEvents()
        {
		}

        #endregion

        #region Handlers of Inventor interaction events
        
        void InteractionEvents_OnActivate()
        {
            // Listeners learn the button is pressed before the command's own OnActivate runs.
            OnButtonPressedChanged(true);

            // Want to wait until we get a command going and change the cursor to a wait cursor.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // A cancel terminates the command and rethrows to the caller; an abort terminates
                // and is recorded in CommandExecutionException instead of propagating.
                OnActivate();
            }
            catch (FwCmdCanceledException)
            {
                Terminate();
                throw;
            }
            catch (FwCmdAbortedException ex)
            {
                Terminate();
                CommandExecutionException = ex;
            }
        }

        void InteractionEvents_OnTerminate()
        {
            // Event handlers are released before Terminate, and Terminate is skipped if the
            // command already ended itself.
            CleanupInteractionEvents();

            OnButtonPressedChanged(false);

            if (!m_commandTerminated)
                Terminate();
        }

        #endregion

        #region Addin lifecycle

        /// <summary>
        /// Static methods to activate and deactivate interactive command state.
        /// Used by FwAddIn to activate and deactivate interactive commands.
        /// </summary>
        public static void Activate()
        {
            // A new tracker replaces any previous one without disposing it.
            s_closeDocumentTracker = new CloseDocumentTracker(FwGlobalUtils.InventorApplication);
        }

        /// <summary>
        /// Sets the internal state of the interactive command to inactive.
        /// </summary>
        public static void Deactivate()
        {
            if (s_closeDocumentTracker != null)
            {
                // Disposal drops the application events reference; afterwards interactive commands
                // skip tracker work because the field is null.
                s_closeDocumentTracker.Dispose();
                s_closeDocumentTracker = null;
            }
        }

        ///<summary>
        ///<para>
        /// Prepares the interactive command for unloading.
        ///</para>
        ///</summary>
        private void Cleanup()
        {
            // Events are released immediately; only the termination and dialog closing are
            // deferred.
            CleanupInteractionEvents();

            // Disposing the CloseDocumentTracker in FwInteractiveCommand::Deactivate will clear
            // pending Close operations, restring the API to a safe state, but assembly updates
            // are still disabled for the last closing document while inside the Close API, if any.
            // The cleanup actions in this method need to wait for API to leave this state. For that
            // we use the method InvokeAfterPendingClose. This method call will happen immediately
            // if not closing a document at this moment, or be queued to run when the close
            // document API call finishes.

            if (s_closeDocumentTracker != null)
                s_closeDocumentTracker.InvokeAfterPendingClose(FinishCleanup);
        }

        ///<summary>
        ///<para>
        /// Prepares the interactive command for unloading.
        ///</para>
        ///</summary>
        private void FinishCleanup()
        {
            // Skipped when the command has already terminated, so the deferred run cannot
            // terminate or close twice.
            if (!m_commandTerminated)
            {
                Terminate();
                CloseDialog();
            }
        }

        private void InteractionEvents_OnSuspend()
        {
            OnSuspend();
        }

        private void InteractionEvents_OnResume()
        {
            OnResume();
        }

        private void InteractionEvents_OnHelp(
            EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
        {
            // The event is never reported as handled, so Inventor still does its own help
            // processing.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
            // Only the exact "HowTo" context value maps to HowTo; any other value, including a
            // missing one, counts as F1.
            HelpSource source = ((string) context.get_Value("HelpContext") == "HowTo")
                ? HelpSource.HowTo
                : HelpSource.F1;

            OnHelp(source);
        }

        /// <summary>
        /// Raised when the pressed state of the command button changes.
        /// </summary>
        public event EventHandler<FwCmdBtnPressedChangedEventArgs> ButtonPressedChanged;

        /// <summary>
        /// <para>
        /// Raises the <see cref="ButtonPressedChanged"/> event.
        /// </para>
        /// </summary>
        /// <param name="pressed">
        /// True when the command button becomes pressed, false when it is released.
        /// </param>
        protected virtual void OnButtonPressedChanged(bool pressed)
        {
            // A new args object is created per raise; with no subscribers nothing is allocated.
            ButtonPressedChanged?.Invoke(this, new FwCmdBtnPressedChangedEventArgs(pressed));
        }

        #endregion

        // CloseDocumentTracker object.
        // Used to track closing of documensts while addin is running, and perform actions to end
        // interaction and release the interactive command.
        // May be null if command not is not currently activated, null operations still work, but
        // the methods don't do anything in this case.
        private static CloseDocumentTracker s_closeDocumentTracker;

        /// <summary>
        /// Shared by all interactive commands; created once in the static constructor.
        /// </summary>
        private static ButtonDefinition MarkingMenuOKButton;
        private static ButtonDefinition MarkingMenuCancelButton;

        /// <summary>
        /// A class that hooks into the Close Document events and holds the document close event
        /// open while documents are being closed. Close events are counted and nested calls will
        /// still keep the event open until all the pending calls to close have been completed.
        /// 
        /// Helper methods simplify running code after all querys to close have completed.
        /// </summary>
        private sealed partial class CloseDocumentTracker : IDisposable
        {
            bool disposed;

            /// <summary>
            /// Counts nested closes: each before-event adds one and each after-event removes one,
            /// so queued work runs only when the outermost close finishes.
            /// </summary>
            int m_closeInProgressCounter;
            bool m_eventHandlerAdded;
            Inventor.ApplicationEvents mobjApplicationEvents;
            System.Collections.Generic.ICollection<MethodInvoker> m_closePendingMethodQueue =
                new System.Collections.Generic.List<MethodInvoker>();

            public CloseDocumentTracker(Inventor.Application app)
            {
                mobjApplicationEvents = app.ApplicationEvents;
            }

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            private void Dispose(bool disposing)
            {
                if(!this.disposed)
                {
                    // Only the events reference is dropped; the counter and queue keep their
                    // state.
                    mobjApplicationEvents = null;
                    disposed = true;
                }
            }

            ~CloseDocumentTracker()
            {
                Dispose(false);
            }

            // Invoke method after all pending close operations, immediately invoke method if no 
            // closes are pending. This should be used to signal that the current UI context is
            // no longer valid and to schedule a pending close anywhere it is not safe to 
            // immediately invoke a close, i.e. from an application event.
            internal void InvokeAfterPendingClose(MethodInvoker method)
            {
                // With no close in progress the method runs now; otherwise it waits for the count
                // to return to zero.
                if (m_closeInProgressCounter == 0)
                    method.Invoke();
                else
                    QueueMethodAfterPendingClose(method);
            }

            // Internal method queues the end the close document.
            private void QueueMethodAfterPendingClose(MethodInvoker method)
            {
                m_closePendingMethodQueue.Add(method);
            }

            private void mobjApplicationEvents_OnCloseDocument(
                        _Document DocumentObject, string FullDocumentName,
                        EventTimingEnum BeforeOrAfter, NameValueMap Context,
                        out HandlingCodeEnum HandlingCode)
            {
                HandlingCode = HandlingCodeEnum.kEventNotHandled;

                // Before and after events come in pairs; an after-event without its before would
                // push the count below zero and stop the queue from running.
                if (BeforeOrAfter == EventTimingEnum.kBefore)
                    m_closeInProgressCounter++;
                else
                {
                    m_closeInProgressCounter--;
                    // The queue runs only once the last nested close completes.
                    if (m_closeInProgressCounter == 0
                        && m_closePendingMethodQueue.Count > 0)
                    {
                        // An exception stops the remaining queued methods, yet the queue is still
                        // cleared, so those methods never run.
                        try
                        {
                            foreach (System.Windows.Forms.MethodInvoker method in m_closePendingMethodQueue)
                            {
                                method.Invoke();
                            }
                        }
                        catch (Exception)
                        {
                            // Swallowing any exceptions that reach this close event level,
                            // we do not want to block Inventor in any way if there is an error.
                        }
                        finally
                        {
                            // Cleared in all cases so queued work never runs twice.
                            m_closePendingMethodQueue.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each button gets a fresh GUID as its internal name, so the copied definitions cannot
        /// clash with existing internal names.
        /// </summary>
        static FwInteractiveCommand()
        {
            // MarkingMenu Buttons -- OK and Cancel Buttons 
            MarkingMenuOKButton = copyInventorButtonDefinition(
                "InvCommands:CommandBar-AcceptCmd", System.Guid.NewGuid().ToString());
            MarkingMenuCancelButton = copyInventorButtonDefinition(
                "InvCommands:CommandBar-CancelCmd", System.Guid.NewGuid().ToString());
        }
    }
}
