/*
 * Shows a formula dialog modally over the main window and passes its Result, with the original
 * parameter, to the caller's callback when it closes.
 */
using Autodesk.BIMContent.Inventor.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Interop;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public class CeFormulaDialogService : CeIDialogService
    {
        private readonly EventHandler closeEventHandler;
        private readonly CeFormulaDialog dialog;

        public CeFormulaDialogService(Action<object, object> callback, object parameter, List<object> parameters = null)
        {
            // Reads dialog only when Closed fires, after the constructor has assigned it, and
            // detaches itself so one close runs the callback once.
            closeEventHandler = (s, e) =>
            {
                callback(dialog.Result, parameter);
                dialog.Closed -= closeEventHandler;
            };

            dialog = new CeFormulaDialog(parameter, parameters);
        }

        public void Show()
        {
            if (dialog != null)
            {
                // The handle must exist before Owner can be set, and owning the dialog keeps it
                // above the main window.
                WindowInteropHelper windowInteropHelper = new WindowInteropHelper(dialog);
                windowInteropHelper.EnsureHandle();
                windowInteropHelper.Owner = CeUtils.GetMainWindow();

                dialog.Closed += closeEventHandler;
                dialog.ShowDialog();
                dialog.Activate();
            }
        }
    }
}
