/*
 * Lets other code stop a properties command, or commit and save its pending edits.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
    internal interface IPropertiesCommandEventHandler
    {
        void Stop();

        void CommitAndSavePendingChanges();
    }
}
