using System.ComponentModel;
using Autodesk.BIMContent.Inventor.Commands;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// The Ce Bim Properties view model.
    /// </summary>
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler
    {
        /// <summary>
        /// Ends the panel's work: its host events are unhooked.
        /// </summary>
        public void Stop()
        {
            var application = CeAddInGlobals.Application as global::Inventor.Application;
            application.ModelingEvents.OnParameterChange -= ModelingEventsSink_OnParameterChangeEventHandlerDelegate;
            application.ModelingEvents.OnDelete -= ModelingEventsSink_OnDeleteEventHandlerDelegate;
            application.ApplicationEvents.OnDocumentChange -= ApplicationEventsSink_OnDocumentChangeEventHandlerDelegate;
            application.ApplicationEvents.OnActivateDocument -= ApplicationEventsSink_OnActivateDocumentEventHandlerDelegate;
            application.ApplicationEvents.OnApplicationOptionChange -= ApplicationEventsSink_OnApplicationOptionChangeEventHandlerDelegate;
        }

        /// <summary>
        /// Writes an edit still open in the grid and the panel's state into the document, so a
        /// reader of the BIM data sees the user's latest changes.
        /// </summary>
        public void CommitAndSavePendingChanges()
        {
            handler?.CommitEdit();
            SaveData();
            CeDocumentManager.Instance.UpdateDocument(currentDoc);
        }
    }
}
