// Part of the stand-in host (stands in for the host program): the attribute sets a face carries, where
// add-ins tag it (the framework example add-in's tags).
namespace InventorHost
{
    public partial class Face
    {
        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();
    }
}
