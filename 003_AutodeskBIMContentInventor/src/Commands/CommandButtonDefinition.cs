/*
 * Defines the runtime command kinds and a read-only contract that pairs a command's kind with its
 * id.
 */
namespace Autodesk.BIMContent.Inventor.Commands
{
	public enum RuntimeCommandType
	{
		AddToSubCategory = 0
	}

	public interface IRuntimeCommandData
	{
		public RuntimeCommandType CommandType
		{
			get;
		}

		public string CommandId
		{
			get;
		}
	}
}
