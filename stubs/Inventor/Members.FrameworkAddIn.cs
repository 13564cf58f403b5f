// Stands in for the host's COM interop API: the members that the example add-in examples/FrameworkAddIn calls.
namespace Inventor
{
    public partial interface ObjectsEnumerator : System.Collections.IEnumerable
    {
    }
}
