/*
 * Declares the dispatch interface for a feature extent, which carries only its object type, the
 * application and the feature it belongs to. Parent returns PartFeature, so a client gets from an
 * extent back to its feature and then to that feature's members.
 */
namespace Inventor
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("8B6FA30B-DC7A-4603-8793-445D70FF073E")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface PartFeatureExtent
	{
		[DispId(2130706435)]
		ObjectTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706435)]
			get;
		}

		[DispId(2130706433)]
		object Application
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706433)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2130706434)]
		PartFeature Parent
		{
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2130706434)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
