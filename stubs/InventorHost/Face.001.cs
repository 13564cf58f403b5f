// Part of the stand-in host (stands in for the host program): the attribute sets a face, an edge, a work
// plane and a work point carry, where add-ins tag them (the framework example add-in's tags); the model
// file keeps them.
namespace InventorHost
{
    public partial class Face
    {
        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();
    }

    public partial class Edge
    {
        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();
    }

    public partial class WorkPlane
    {
        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();
    }

    public partial class WorkPoint
    {
        public Inventor.AttributeSets AttributeSets { get; } = new AttributeSets();
    }
}
