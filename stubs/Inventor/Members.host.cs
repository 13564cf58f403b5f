// Stands in for the host program's COM interop API (namespace Inventor): what the stand-in host
// (stubs/InventorHost) needs of it: the event providers are created by the host's event objects, as
// the interop's event glue creates them for the real host.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("InventorHost")]

namespace Inventor
{
    // The geometry of a conical face, which the host's model file holds.
    public partial interface Cone
    {
    }
}
