using System.Windows.Forms;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// The non-modal dialog an interactive command shows while it runs: the command's own
    /// controls above an OK button, which executes and ends the command, and a Cancel button,
    /// which ends it. It belongs to the document that was active when it was made.
    /// </summary>
    public class FwCommandDialog : Form
    {
        private readonly Button m_okButton = new Button { Text = "OK" };
        private readonly Button m_cancelButton = new Button { Text = "Cancel" };

        public FwCommandDialog(FwCommand command)
        {
            Command = command;
            Document = FwDocumentUtils.ActiveDocument;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(m_cancelButton);
            buttons.Controls.Add(m_okButton);
            Controls.Add(buttons);

            m_okButton.Click += (sender, e) =>
            {
                command.Execute();
                command.Terminate();
            };
            m_cancelButton.Click += (sender, e) => command.Terminate();

            var dialogManager = command.CommandManager.AddinServer.NonModalDlgManager;
            dialogManager.Add(this);
            Disposed += (sender, e) => dialogManager.Remove(this);
        }

        public FwCommand Command { get; private set; }

        public Inventor.Document Document { get; private set; }

        public bool OKButtonEnabled
        {
            get { return m_okButton.Enabled; }
            set { m_okButton.Enabled = value; }
        }
    }
}
