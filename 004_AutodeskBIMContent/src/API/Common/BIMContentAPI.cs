using System;
using System.ComponentModel;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Export;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.Utility;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Server and active document live in static APIGlobals, so every instance shares them;
    /// s_ceDocument is per instance, so Update and AreRevitParametersDirty work only on the
    /// instance whose SetActiveDocument was called.
    /// </summary>
    public sealed class BIMContentAPI : IBIMContentAPI
    {
        private static readonly object s_padlock = new object();
        
        [Obsolete("Singleton pattern is deprecated. Create instances instead: var api = new BIMContentAPI();")]
        private static BIMContentAPI s_instance;
        internal static readonly object CallbackLock = new object();
        private static Action _onBeforeReadData;
        private InventorServer _server;
        /// <summary>
        /// Despite the s_ prefix this field is an instance field; it holds the CeDocument for the
        /// document passed to SetActiveDocument on this instance.
        /// </summary>
        private  Autodesk.BIMContent.Inventor.API.InventorInternal.CeDocument s_ceDocument;

        /// <summary>
        /// Provides access to Revit export functionality.
        /// </summary>
        /// <value>Shared instance of <see cref="BIMContentAPI"/> class.</value>
        [Obsolete("Use constructor instead: var api = new BIMContentAPI();")]
        public static BIMContentAPI Instance
        {
            get
            {
                lock (s_padlock)
                {
                    // The null check runs inside the lock so concurrent first callers create
                    // exactly one shared instance.
                    if (s_instance == null)
                    {
                        s_instance = new BIMContentAPI();
                    }
                    return s_instance;
                }
            }
        }

        /// <summary>
        /// Callback that will be triggered before reading revit classification and BCD unit properties 
        /// to allow to refresh property values. 
        /// </summary>
        public static Action OnBeforeReadData
        {
            get
            {
                lock (CallbackLock)
                {
                    return _onBeforeReadData;
                }
            }
            set
            {
                lock (CallbackLock)
                {
                    _onBeforeReadData = value;
                }
            }
        }

        /// <summary>
        /// Exports a BIMContent exchange document (.bcd) for a given file format.
        /// </summary>
        /// <param name="cadFileFormat">Output file format.</param>
        /// <param name="outputFilePath">Export destination file path.</param>
        public void ExportBCD(CADFileFormat cadFileFormat, string outputFilePath)
        {
            if (APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use Initialize");
            }

            // This overload also requires s_ceDocument, which only SetActiveDocument assigns; a
            // document placed in APIGlobals by other code without calling SetActiveDocument fails
            // this check.
            if ((APIGlobals.ActiveDocument == null) || (s_ceDocument == null))
            {
                throw new InvalidOperationException("Document must be set. Use SetDocument()");
            }

            if (string.IsNullOrEmpty(outputFilePath))
            {
                throw new InvalidOperationException("File path should be not empty.");
            }

            // The part-or-assembly and solid-geometry checks run before any export object is
            // built, so an unsuitable document throws without creating an exporter or output.
            IDocumentChecker documentChecker = new DocumentChecker();
            if (!documentChecker.DocumentIsPartOrAssembly(APIGlobals.ActiveDocument))
            {
                throw new InvalidOperationException("Document must be a part or assembly.");
            }

            if (!documentChecker.DocumentContainsSolidGeometry(APIGlobals.ActiveDocument))
            {
                throw new InvalidOperationException("Document does not contain solid geometry suitable for export.");
            }

            var document = new BIMDocument(APIGlobals.ActiveDocument);
            var exchangeDataExporter = new ExchangeDataExporter(APIGlobals.Server, cadFileFormat);
            exchangeDataExporter.ExportExchangePackage(APIGlobals.ActiveDocument, document, outputFilePath);
        }

        /// <summary>
        /// Exports a BIMContent exchange document (.bcd) for a given file format with category and family
        /// metadata.
        /// </summary>
        /// <param name="cadFileFormat">Output file format.</param>
        /// <param name="outputFilePath">Export destination file path.</param>
        /// <param name="categoryTypeID">Revit category type identifier.</param>
        /// <param name="familyName">Source family/product name.</param>
        public void ExportBCD(CADFileFormat cadFileFormat, string outputFilePath, string categoryTypeID, string familyName)
        {
            if (APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use Initialize");
            }

            // This overload checks only the active document, not s_ceDocument, and skips the
            // part-or-assembly and solid-geometry checks that the two-argument overload performs.
            if (APIGlobals.ActiveDocument == null)
            {
                throw new InvalidOperationException("Document must be set. Use SetDocument()");
            }

            if (string.IsNullOrEmpty(outputFilePath))
            {
                throw new InvalidOperationException("File path should be not empty.");
            }

            var document = new BIMDocument(APIGlobals.ActiveDocument, categoryTypeID, familyName);
            var exchangeDataExporter = new ExchangeDataExporter(APIGlobals.Server, cadFileFormat);
            exchangeDataExporter.ExportExchangePackage(APIGlobals.ActiveDocument, document, outputFilePath);
        }

        /// <summary>
        /// Gets the currently active Inventor document known by the exporter.
        /// </summary>
        /// <returns>Active <see cref="Document"/>, or null when not set.</returns>
        public Document GetActiveDocument()
        {
            return APIGlobals.ActiveDocument;
        }

        /// <summary>
        /// Initializes the exporter with an Inventor server instance.
        /// </summary>
        /// <param name="server">Inventor server (must not be null).</param>
        public void Initialize(InventorServer server)
        {
            // The server is stored both per instance and globally; OpenDocument checks the
            // instance copy, while the other methods check APIGlobals.Server, so another
            // instance's Initialize satisfies those but not OpenDocument.
            _server = server ?? throw new ArgumentNullException(nameof(server));
            APIGlobals.Server = server;
        }

        /// <summary>
        /// Opens an Inventor document for BCD read/write operations.
        /// </summary>
        /// <param name="document">The Inventor document to open.</param>
        /// <returns>An <see cref="IBIMDocumentContext"/> for performing operations on the document.</returns>
        /// <exception cref="InvalidOperationException">Thrown when the API is not initialized.</exception>
        public IBIMDocumentContext OpenDocument(Document document)
        {
            if (_server == null)
            {
                throw new InvalidOperationException("API must be initialized. Call Initialize() first.");
            }

            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            // Each call returns a new context bound to the given document; the active document and
            // s_ceDocument are not changed.
            return new BIMDocumentContext(_server, document);
        }

        /// <summary>
        /// Sets the active Inventor document.
        /// </summary>
        /// <param name="document">Document to set as active.</param>
        public void SetActiveDocument(Document document)
        {
            // The active document is global, but the CeDocument wrapper created next is stored
            // only on this instance.
            APIGlobals.ActiveDocument = document;
            s_ceDocument = new CeDocument(document);
        }

        /// <summary>
        /// Gets Revit classification data from the current document, including behavior, category, and family
        /// members.
        /// </summary>
        /// <returns>A filled <see cref="RevitClassification"/> structure.</returns>
        public IRevitClassification GetRevitClassification()
        {
            if (APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use Initialize");
            }

            if (APIGlobals.ActiveDocument == null)
            {
                throw new InvalidOperationException("Document must be set. Use SetDocument()");
            }

            Action onBeforeReadData;
            lock (CallbackLock)
            {
                onBeforeReadData = _onBeforeReadData;
            }
            // The delegate is copied under the lock and invoked outside it, so a callback that
            // reads or sets OnBeforeReadData cannot deadlock and a concurrent reset cannot null it
            // between the check and the call.
            onBeforeReadData?.Invoke();

            // A fresh CeDocument is built from the active document on every call, after the
            // callback has run, so refreshed values are read; setDefaultData is false so
            // reading the classification does not fill in default parameter data.
            var localCeDoc = new CeDocument(APIGlobals.ActiveDocument, setDefaultData: false);

            var oRevitClassification = new RevitClassification
            {
                Behavior = new RevitBehavior
                {
                    TemplateName = localCeDoc.ParametersManager?.BehaviorType?.TemplateName,
                    UnitSystem = InventorUtils.GetDocumentUnits(APIGlobals.ActiveDocument)

                },
                Category = new RevitCategory 
                { 
                    Name = localCeDoc.ParametersManager?.RevitCategory?.Name,
                    TypeId = localCeDoc.ParametersManager?.RevitCategory?.TypeId,
                    Parameters = localCeDoc.ParametersManager?.RevitCategory?.Parameters
                },
                FamilyName = localCeDoc.ParametersManager?.RevitFamilyName,
                FamilyTypeName = localCeDoc.ParametersManager.FamilyTypeNameParameter?.Value?.Value == null
                    ? string.Empty
                    : Convert.ToString(localCeDoc.ParametersManager.FamilyTypeNameParameter?.Value?.Value)
            };

            return oRevitClassification;
        }

        /// <summary>
        /// Updates Revit parameters in the current document.
        /// </summary>
        /// <returns>True when the document was updated; otherwise false.</returns>
        public bool Update()
        {
            if (APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use Initialize");
            }

            if (APIGlobals.ActiveDocument == null || s_ceDocument == null)
            {
                throw new InvalidOperationException("Document must be set. Use SetActiveDocument()");
            }

            // SerializeDocument runs only when Update reports a change, so an unchanged document
            // is not written back.
            bool isDocumentUpdated = s_ceDocument.Update();

            if (isDocumentUpdated)
            {
                s_ceDocument.SerializeDocument(s_ceDocument.Document);
            }

            return isDocumentUpdated;
        }

        /// <summary>
        /// Checks whether the current document contains dirty Revit parameters that require update.
        /// </summary>
        /// <returns>True when there are dirty parameters; otherwise false.</returns>
        public bool AreRevitParametersDirty()
        {
            if (APIGlobals.Server == null)
            {
                throw new InvalidOperationException("API must be initialized. Use Initialize");
            }

            if (APIGlobals.ActiveDocument == null || s_ceDocument == null)
            {
                throw new InvalidOperationException("Document must be set. Use SetActiveDocument()");
            }

            return s_ceDocument.IsUpdateParametersRequired();
        }

        /// <summary>
        /// Resolves the Revit behavior type name for a given template name.
        /// </summary>
        /// <param name="TemplateName">The template name to resolve.</param>
        /// <returns>The resolved Revit behavior type name.</returns>
        public string GetRevitBehaviorType(string TemplateName)
        {
            return RevitBuiltInUtils.GetRevitBehaviorType(TemplateName);
        }
    }
}
