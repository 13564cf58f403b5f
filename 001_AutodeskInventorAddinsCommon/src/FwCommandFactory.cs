using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Made once per command type by the add-in server: it owns the command's ribbon button and
    /// creates and starts a new command each time the button is clicked. The button's texts and
    /// icon come from the add-in's CommandResources under "CommandId_DisplayName",
    /// "_Description", "_ToolTip", "_KeyTip" and "_Icon".
    /// </summary>
    public class FwCommandFactory
    {
        private readonly FwCommandMgr m_commandManager;

        public FwCommandFactory(FwCommandMgr commandManager, Type commandType, string clientId)
        {
            m_commandManager = commandManager;
            CommandType = commandType;

            ResourceManager resources = commandManager.AddinServer.CommandResources;
            KeyTip = resources?.GetString(CommandId + "_KeyTip");
            object smallIcon = Type.Missing;
            object largeIcon = Type.Missing;
            if (resources?.GetObject(CommandId + "_Icon") is Icon icon)
            {
                GetPictureFromIcon(icon, out stdole.IPictureDisp small, out stdole.IPictureDisp large);
                smallIcon = small;
                largeIcon = large;
            }

            // Transacted commands change the model; the others only work on the UI or selection.
            bool transacted = commandType.IsSubclassOf(typeof(FwTxnCommand)) || commandType.IsSubclassOf(typeof(FwTxnInteractiveCommand));
            ButtonDefinition buttonDefinition = FwGlobalUtils.InventorCommandManager.ControlDefinitions.AddButtonDefinition(
                resources?.GetString(CommandId + "_DisplayName") ?? CommandId,
                InternalName,
                transacted ? CommandTypesEnum.kShapeEditCmdType : CommandTypesEnum.kNonShapeEditCmdType,
                clientId,
                resources?.GetString(CommandId + "_Description") ?? string.Empty,
                resources?.GetString(CommandId + "_ToolTip") ?? string.Empty,
                smallIcon,
                largeIcon,
                ButtonDisplayEnum.kDisplayTextInLearningMode);
            Button = new FwButton(buttonDefinition, OnButtonExecute);
        }

        public Type CommandType { get; private set; }

        public string CommandId => CommandType.Name;

        public string InternalName => m_commandManager.InternalNamePrefix + CommandId;

        public FwButton Button { get; private set; }

        public bool IsAvailable => Button != null;

        public string KeyTip { get; private set; }

        private void OnButtonExecute(NameValueMap context)
        {
            // A new command per click; it is dropped once it terminates.
            var command = (FwCommand)Activator.CreateInstance(CommandType, true);
            command.CommandManager = m_commandManager;
            command.CmdArgs = context;
            if (command is FwInteractiveCommand interactive)
            {
                interactive.ButtonPressedChanged += (sender, e) => Button.ButtonDefinition.Pressed = e.Pressed;
            }
            command.Start();
        }

        internal void UpdateButtonState(bool enabled)
        {
            if (Button != null)
                Button.ButtonDefinition.Enabled = enabled;
        }

        internal void Delete()
        {
            Button?.Delete();
            Button = null;
        }

        public static void GetPictureFromIcon(Icon icon, out stdole.IPictureDisp smallIcon, out stdole.IPictureDisp largeIcon)
        {
            using (Icon small = new Icon(icon, 16, 16))
            using (Icon large = new Icon(icon, 32, 32))
            {
                smallIcon = PictureDispConverter.ToIPictureDisp(small);
                largeIcon = PictureDispConverter.ToIPictureDisp(large);
            }
        }
    }

    /// <summary>
    /// A command's button: the host's button definition, whose clicks go to the command factory.
    /// </summary>
    public class FwButton
    {
        private readonly ButtonDefinitionSink_OnExecuteEventHandler m_onExecute;

        public FwButton(ButtonDefinition buttonDefinition, ButtonDefinitionSink_OnExecuteEventHandler onExecute)
        {
            ButtonDefinition = buttonDefinition;
            m_onExecute = onExecute;
            ButtonDefinition.OnExecute += m_onExecute;
        }

        public ButtonDefinition ButtonDefinition { get; private set; }

        public void Delete()
        {
            ButtonDefinition.OnExecute -= m_onExecute;
            ButtonDefinition.Delete();
        }
    }

    /// <summary>
    /// Turns an icon into the picture object that the host's icon properties take.
    /// </summary>
    internal sealed class PictureDispConverter : AxHost
    {
        private PictureDispConverter() : base(string.Empty)
        {
        }

        public static stdole.IPictureDisp ToIPictureDisp(Icon icon)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(icon.ToBitmap());
        }
    }
}
