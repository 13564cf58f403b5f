/*
 * Receives a properties dialog's theme refresh, edit commit, click, Apply, OK and Cancel events.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
    public interface IPropertiesDialogEventsHandler
    {
        void UpdateTheme();

        void CommitEdit();

        void OnClick(object sender);

        void OnApply();

        void OnOK();

        void OnCancel();
    }
}
