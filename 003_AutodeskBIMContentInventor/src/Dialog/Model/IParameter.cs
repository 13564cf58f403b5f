/*
 * Enumerates the parameter sort orders, including None, and the All, Model and User parameter
 * filters.
 */
namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
	internal enum ParametersSorting
	{
		Ascending,
		Descending,
		None
	}

	public enum Filter
	{
		All,
		Model,
		User
	}
}
