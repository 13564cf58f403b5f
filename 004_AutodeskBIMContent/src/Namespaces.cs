// Namespaces that 004's files import (using lines) but that hold nothing the files use.
namespace Autodesk.BIMContent.ObjectModelDeclaration { }
namespace Autodesk.BIMContent.BCD.Common { }
namespace Autodesk.BIMContent.Inventor.API.Service { }
namespace Autodesk.BIMContent.Inventor.API.Common.Exceptions { }
namespace Autodesk.BIMContent.Inventor.API.InventorInternal.ApiWrapper { }
namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Attributes { }
namespace Autodesk.BIMContent.Inventor.API.InventorInternal.FamilyCreation { }
namespace Autodesk.BIMContent.Inventor.API.InventorInternal.FamilyUpdate { }
namespace Autodesk.BIMContent.Inventor.API.Model.InventorComponents.Adapters { }
