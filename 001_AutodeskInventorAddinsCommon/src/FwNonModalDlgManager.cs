using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Keeps the add-in's open command dialogs: only the dialogs of the active document are
    /// visible, they follow the host's font, and they close with the add-in.
    /// </summary>
    public class FwNonModalDlgManager : FwManagerBase
    {
        private readonly List<FwCommandDialog> m_dialogs = new List<FwCommandDialog>();

        public FwNonModalDlgManager(FwAddinServer server) : base(server)
        {
        }

        public void Add(FwCommandDialog dialog)
        {
            m_dialogs.Add(dialog);
        }

        public void Remove(FwCommandDialog dialog)
        {
            m_dialogs.Remove(dialog);
        }

        public void ResetFont()
        {
            foreach (var dialog in m_dialogs)
            {
                dialog.Font = FwGlobalUtils.Font;
            }
        }

        /// <summary>
        /// Shows the dialogs of the given document and hides the others; null hides them all.
        /// </summary>
        public void SwitchDocument(_Document document)
        {
            foreach (var dialog in m_dialogs)
            {
                dialog.Visible = document != null && InteropUtil.COMObjectsEqual(dialog.Document, document);
            }
        }

        public void CloseAll()
        {
            foreach (var dialog in m_dialogs.ToList())
            {
                dialog.Dispose();
            }
        }
    }
}
