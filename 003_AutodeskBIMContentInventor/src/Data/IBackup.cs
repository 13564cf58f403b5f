/*
 * Lets an object hand out a backup, typed as object and possibly null.
 */
namespace Autodesk.BIMContent.Inventor.Data
{
	public interface IBackup
	{
		object? GetBackup();
	}
}
