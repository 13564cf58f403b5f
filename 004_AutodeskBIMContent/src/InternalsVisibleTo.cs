// The BIM add-in (003) uses the library's internal classes (RevitDataManager, UpdateUtils); so do its tests.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Autodesk.BIMContent.Inventor.Addin")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BIMLibrary.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host.Tests")]
