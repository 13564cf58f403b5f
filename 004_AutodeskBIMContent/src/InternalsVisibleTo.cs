// The BIM add-in (003) uses the library's internal classes (RevitDataManager, UpdateUtils).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Autodesk.BIMContent.Inventor.Addin")]
