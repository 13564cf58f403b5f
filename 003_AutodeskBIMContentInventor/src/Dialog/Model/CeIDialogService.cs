/*
 * A minimal dialog service contract whose only member shows the dialog.
 */
namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    public interface CeIDialogService
    {
        void Show();
    }
}
