/*
 * Hooks a wrapper to its Inventor document's change, selection, save, close and delete events
 * until Detach unhooks them. A selection change in the active document refreshes the add-in's
 * command button states. A save passes the target file name to FwDocument.Save both before and
 * after the save, and errors from the after stage are reported. Deletions are forwarded to
 * OnDeleteObject, and every handler reports the event as not handled.
 */
using System;
using Autodesk.InventorAddins.Common.Properties;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    internal class FwDocumentEvents
    {
        #region Fields...
        /// <summary>
        /// Cleared by Detach, so handlers that still fire become no-ops.
        /// </summary>
        private FwDocument m_doc;
        private DocumentEvents m_events;
        #endregion

        public FwDocumentEvents(FwDocument doc)
        {
            m_doc = doc;
            m_events = doc.InventorDoc.DocumentEvents;
            m_events.OnChange += OnChange;
            m_events.OnChangeSelectSet += OnChangeSelectSet;
            m_events.OnSave += OnSave;
            m_events.OnClose += OnClose;
            m_events.OnDelete += OnDelete;
        }

        public void Detach()
        {
            m_events.OnChange -= OnChange;
            m_events.OnChangeSelectSet -= OnChangeSelectSet;
            m_events.OnSave -= OnSave;
            m_events.OnClose -= OnClose;
            m_events.OnDelete -= OnDelete;
            m_doc = null;
        }

        private void OnChange(CommandTypesEnum ReasonsForChange, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        private void OnChangeSelectSet(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            // Reacts only after the change, and only for the active document.
            if (BeforeOrAfter == EventTimingEnum.kAfter && m_doc != null && m_doc.IsActiveDocument())
            {
                m_doc.DocumentManager.AddinServer.CommandManager.UpdateButtonStates();
            }
        }

        private void OnSave(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            if (m_doc == null)
                return;

            // The name comes from SaveFileName, falling back to SaveCopyAsFileName; if neither is
            // present, the save is ignored.
            var saveAsFilename = FwEventUtils.GetContextString(Context, "SaveFileName");
            if (string.IsNullOrEmpty(saveAsFilename))
            {
                saveAsFilename = FwEventUtils.GetContextString(Context, "SaveCopyAsFileName");
            }
            if (string.IsNullOrEmpty(saveAsFilename)) return;

            if (BeforeOrAfter == EventTimingEnum.kBefore)
            {
                // In the before stage, exceptions from Save are not caught here.
                m_doc.Save(saveAsFilename, true);
            }
            else if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                var errorString = string.Empty;
                try
                {
                    // In the after stage, a false result or an exception becomes a message that is
                    // logged and shown in an error dialog along with the file name.
                    if (!m_doc.Save(saveAsFilename, false))
                    {
                        errorString = Resources.UnknownErrorSavingDocument;
                    }
                }
                catch (Exception err)
                {
                    errorString = string.Format(Resources.ErrorSavingDocument, err.Message);
                }
                finally
                {
                    if (!string.IsNullOrEmpty(errorString))
                    {
                        LogFile.Log(errorString);
                        FwModalDialogs.ErrorMessage(saveAsFilename, errorString);
                    }
                }
            }
        }

        private void OnClose(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        private void OnDelete(object Entity, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            m_doc?.OnDeleteObject(Entity, BeforeOrAfter, Context);
        }
    }
}
