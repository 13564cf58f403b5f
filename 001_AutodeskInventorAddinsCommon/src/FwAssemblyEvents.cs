/*
 * Forwards Inventor's assembly-wide events for new and changed occurrences to one FwDocument, and
 * ignores events raised for any other document. The constructor subscribes both handlers, and
 * Detach unsubscribes them.
 */
using System.Windows.Forms;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    internal class FwAssemblyEvents
    {
        public FwAssemblyEvents(FwDocument doc)
        {
            m_doc = doc;
            // These events come from the application, not from one document, so each handler below
            // compares the event's document with m_doc.
            m_assemblyEvents = FwGlobalUtils.InventorApplication.AssemblyEvents;
            m_assemblyEvents.OnNewOccurrence += OnNewOccurrence;
            m_assemblyEvents.OnOccurrenceChange += OnOccurrenceChange;
        }

        public void Detach()
        {
            m_assemblyEvents.OnNewOccurrence -= OnNewOccurrence;
            m_assemblyEvents.OnOccurrenceChange -= OnOccurrenceChange;
            // Clearing m_doc makes any handler call that still arrives return early without doing
            // work.
            m_doc = null;
        }

        private void OnNewOccurrence(
            _AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, 
            EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // The out value must be set on every path, including the early return;
            // kEventNotHandled leaves the event to Inventor.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            // Only do work if this add-in is managing data for this document.
            if (m_doc == null || !InteropUtil.COMObjectsEqual(m_doc.InventorDoc, DocumentObject))
                return;

            m_doc.OnNewOccurrence(Occurrence, BeforeOrAfter);
        }

        private void OnOccurrenceChange(
            _AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, 
            EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            // Only do work if this add-in is managing data for this document.
            if (m_doc == null || !InteropUtil.COMObjectsEqual(m_doc.InventorDoc, DocumentObject))
                return;

            // Unlike new-occurrence events, change events also pass on Inventor's Context map.
            m_doc.OnOccurrenceChange(Occurrence, BeforeOrAfter, Context);
        }

        private FwDocument m_doc;
        private AssemblyEvents m_assemblyEvents;
    }
}
