/*
 * Static helpers over the Inventor application held by FwGlobalUtils. They read the active and
 * active edit documents, create part and assembly documents, find open documents by full name,
 * classify documents by type, mark documents dirty and query application state. Each helper
 * queries the application when called and keeps no state of its own.
 */
using System;
using System.IO;
using Inventor;
using System.Linq;

namespace Autodesk.InventorAddins.Common
{
    public static class FwDocumentUtils
    {
        public static Inventor.Document ActiveDocument
        {
            get
            {
                return FwGlobalUtils.InventorApplication.ActiveDocument;
            }
        }

        public static Inventor.Document ActiveEditDocument
        {
            get
            {
                return FwGlobalUtils.InventorApplication.ActiveEditDocument;
            }
        }

        public static Inventor.Document AddAsmDocument(bool usingDefaultTemplate, bool visible = true)
        {
            // An empty template path goes to Documents.Add when the default template is not
            // requested or its file is missing.
            string templateFile = "";

            if (usingDefaultTemplate)
            {
                // Type.Missing leaves the last optional argument of GetTemplateFile unspecified.
                templateFile = FwGlobalUtils.InventorApplication.FileManager.GetTemplateFile(
                                                                           DocumentTypeEnum.kAssemblyDocumentObject,
                                                                           SystemOfMeasureEnum.kDefaultSystemOfMeasure,
                                                                           DraftingStandardEnum.kDefault_DraftingStandard,
                                                                           Type.Missing);

                // A template path that the FileManager returns but that does not exist on disk is
                // discarded rather than passed on.
                if (!System.IO.File.Exists(templateFile))
                {
                    templateFile = "";
                }
            }

            return FwGlobalUtils.InventorApplication.Documents.Add(
                                            DocumentTypeEnum.kAssemblyDocumentObject,
                                                                   templateFile,
                                                                   visible);
        }

        public static Inventor.Document AddPartDocument(bool visible = true)
        {
            return FwGlobalUtils.InventorApplication.Documents.Add(
                                                               DocumentTypeEnum.kPartDocumentObject,
                                                               "",
                                                               visible);
        }

        /// <summary>
        /// Returns null for a null or empty name and when no open document matches. If several
        /// documents match, the first in the Documents collection wins.
        /// </summary>
        public static Inventor.Document GetDocByFullName(string docFullName)
        {
            if (string.IsNullOrEmpty(docFullName))
                return null;
            else
                return FwGlobalUtils.InventorApplication.Documents.Cast<Document>()
                                    .FirstOrDefault(doc => doc.FullDocumentName == docFullName);
        }

        /// <summary>
        /// A document counts as closed once Contains no longer finds that document object among the
        /// application's open Documents.
        /// </summary>
        public static bool IsClosed(this Document doc)
        {
            return !FwGlobalUtils.InventorApplication.Documents.Cast<Document>().Contains(doc);
        }

        /// <summary>
        /// Returns the definition only for part and assembly documents; drawings and any other type
        /// give null.
        /// </summary>
        public static Inventor.ComponentDefinition getComponentDefinition(Inventor.Document doc)
        {
            if (doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                return ((AssemblyDocument)doc).ComponentDefinition as Inventor.ComponentDefinition;
            }
            else if (doc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                return ((PartDocument)doc).ComponentDefinition as Inventor.ComponentDefinition;
            }

            return null;
        }

        public static bool isPartDocument(this Inventor.Document doc)
        {
            return doc.DocumentType == DocumentTypeEnum.kPartDocumentObject;
        }

        public static bool isAssemblyDocument(this Inventor.Document doc)
        {
            return doc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject;
        }

        public static bool isPartOrAssemblyDocument(this Inventor.Document doc)
        {
            return isPartDocument(doc) || isAssemblyDocument(doc);
        }

        public static void SetDocumentDirty(Inventor.Document doc)
        {
            // A null document, such as when no document is active, is ignored.
            if (doc != null)
            {
                doc.Dirty = true;
            }
        }

        public static void SetActiveDocumentDirty()
        {
            SetDocumentDirty(FwDocumentUtils.ActiveDocument);
        }

        /// <summary>
        /// True when a document is active but the edit target is a different document; with no
        /// active document the result is false.
        /// </summary>
        public static bool IsEditingInPlace()
        {
            return FwGlobalUtils.InventorApplication.ActiveDocument != null && 
                FwGlobalUtils.InventorApplication.ActiveDocument != FwGlobalUtils.InventorApplication.ActiveEditDocument;
        }

        public static bool IsIn3DPrintMode()
        {
            return FwGlobalUtils.InventorApplication.IsIn3dPrintMode;
        }

        public static bool IsMyHome()
        {
            // True when the application has no active view.
            return FwGlobalUtils.InventorApplication.ActiveView == null;
        }

        public static bool IsDrawingDocument()
        {
            return FwGlobalUtils.InventorApplication.ActiveDocumentType == DocumentTypeEnum.kDrawingDocumentObject;
        }
    }
}
