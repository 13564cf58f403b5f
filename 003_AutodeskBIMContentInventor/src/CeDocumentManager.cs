using System;
using System.Collections.Generic;
using System.Linq;
using Inventor;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.UI;
using Autodesk.BIMContent.Inventor.Data;
using Autodesk.BIMContent.Inventor.Dialog;
using Newtonsoft.Json;
using System.IO;

namespace Autodesk.BIMContent.Inventor
{
    public class CeDocumentManager
    {
        #region Fields

        // Default BIM Definition values used when loading legacy assemblies that
        // predate the BIM Definition data model.
        private const string DefaultBehaviorTypeFileName = "Generic Model.rft";
        /// <summary>
        /// This category is used whenever the stored category id is blank or not a known built-in
        /// category.
        /// </summary>
        private const string DefaultCategoryTypeId       = "autodesk.revit.category.family:genericModel-1.0.0";

        // Internal dictionary of documents and corresponding document's internal manager
        // with additional data.
        private readonly Dictionary<global::Inventor.Document, CeDocument> documents;

        // Internal dictionary of documents and corresponding UI managers.
        private readonly Dictionary<global::Inventor.Document, CeDocumentUIManager> docUIMgrs;

        // Internal variables for tracking undo/redo stacks for all the opened documents.
        private readonly Dictionary<global::Inventor.Document, Stack<IBackup>> undoBackups;
        private readonly Dictionary<global::Inventor.Document, Stack<IBackup>> redoBackups;

        // Internal dictionary for saving Inventor's actual Units at last opening or saved state.

        private readonly Dictionary<global::Inventor.Document, List<global::Inventor.UnitsTypeEnum>> actualInvUnits;


        #endregion

        #region Internals

        // Attribute sets and attribute names translated/ported from the Revit plugin
        private static string m_ContentBuilderAttribute = "ContentBuilderAttribute";
        private static string m_ContentBuilderAttributeSets = m_ContentBuilderAttribute + "Sets";

        private static string m_RefEntity        = "RefEntity";
        private static string m_RefEntityKey     = m_RefEntity + "Key";
        private static string m_RefEntityContextData = m_RefEntity + "ContextData";

        private static string m_DirEntity        = "DirEntity";
        private static string m_DirEntityKey     = m_DirEntity + "Key";
        private static string m_DirEntityContextData = m_DirEntity + "ContextData";

        #endregion

        #region Events

        internal delegate void BIMPropertiesDisableHandler(bool isEnable);
        internal event BIMPropertiesDisableHandler OnBIMPropertiesDisable;

        #endregion

        #region Constructors

        // Constructors.
        private CeDocumentManager()
        {
            documents = new Dictionary<global::Inventor.Document, CeDocument>();
            docUIMgrs = new Dictionary<global::Inventor.Document, CeDocumentUIManager>();

            // initialize undo/redo stacks
            undoBackups = new Dictionary<global::Inventor.Document, Stack<IBackup>>();
            redoBackups = new Dictionary<global::Inventor.Document, Stack<IBackup>>();

            // initiazlize actual Inventor's document Units
            actualInvUnits = new Dictionary<global::Inventor.Document, List<UnitsTypeEnum>>();
        }

        #endregion

        #region Properties

        // Access to the unique instance of the document manager class (singleton).
        // Create a single instance of the document manager if there is none yet.
        private static CeDocumentManager theManager;
        public static CeDocumentManager Instance
        {
            get
            {
                // Lazy singleton with no locking, so it expects to be accessed from a single
                // thread.
                if (theManager != null)
                {
                    return theManager;
                }

                theManager = new CeDocumentManager();

                return theManager;
            }
        }

        // Access to the current internal Inventor's addin document object.
        public CeDocument Current => this[CeAddInGlobals.Application.ActiveDocument];

        // Access to an internal Inventor's addin document object by specific Inventor document.
        public CeDocument this[Document document]
        {
            get
            {
                // Reading an unknown document registers it as a side effect. For a document that
                // is neither part nor assembly, AddDocument adds nothing, and the lookup that
                // follows throws KeyNotFoundException.
                if (!documents.ContainsKey(document))
                {
                    AddDocument(document);
                }

                return documents[document];
            }
        }

        // Get the document UI manager.
        public CeDocumentUIManager GetDocumentUIManager(Document document)
        {
            if (document == null) { return null; }

            return docUIMgrs.ContainsKey(document) ? docUIMgrs[document] : null;
        }

        // Check if the Inventor's Units of Measurement is the same as in the last opening/save of the document.
        public bool? isInventorsUnitsActualInCurrentDocument(Document document)
        {
            if (document == null) { return null; }

            // A document with no stored units is reported as out of date and never as matching.
            if (!actualInvUnits.ContainsKey(document)) { return false; }

            bool result = true;
            
            var lastUnits = actualInvUnits[document];
            // This checks membership, not position, so swapping values between unit kinds that are
            // both in the list still counts as a match.
            result = result && lastUnits.Contains(document.UnitsOfMeasure.LengthUnits);
            result = result && lastUnits.Contains(document.UnitsOfMeasure.AngleUnits);
            result = result && lastUnits.Contains(document.UnitsOfMeasure.TimeUnits);
            result = result && lastUnits.Contains(document.UnitsOfMeasure.MassUnits);

            return result;
        }

        // Update the Inventor's Units of Measurement in the list of Inventor's actual Units of Measurement
        // in the document.
        public void UpdateInventorsUnitsActualInCurrentDocument(Document document)
        {
            if (document == null) { return; }
            // This only refreshes documents that already have a snapshot and never creates one;
            // AddDocument and RefreshDocument do that.
            if (!actualInvUnits.ContainsKey(document)) { return; }

            var uom = document.UnitsOfMeasure;

            actualInvUnits[document] = new List<UnitsTypeEnum>
            { uom.LengthUnits
            , uom.AngleUnits
            , uom.TimeUnits
            , uom.MassUnits
            };
        }

        #endregion

        #region Public Methods

        internal bool IsUIInitialized()
        {
            if (CeAddInGlobals.Application.ActiveDocument == null)
                return false;

            if (GetDocumentUIManager(CeAddInGlobals.Application.ActiveDocument) == null)
                return false;

            return true;
        }

        internal void DeInitializeUIManagers()
        {         
            // Only DeInitializeUI is called here, not Dispose, unlike RemoveDocumentUIManager.
            foreach (var UIMgr in docUIMgrs)
            { 
                UIMgr.Value?.DeInitializeUI();
            }
            docUIMgrs.Clear();
        }

        // Track the connectors ui manager creation.
        public void AddDocumentUIManager(Document document, CeConnectorManager connMgr, CeVoidGeometryManager vbMgr)
        {
            var docUIMgr = new CeDocumentUIManager(document);
            docUIMgr.InitializeUI(connMgr, vbMgr);
            // Adding again for the same document replaces the previous UI manager without
            // deinitializing or disposing it.
            docUIMgrs[document] = docUIMgr;
        }

        // Track the connectors ui manager documents.
        public void RemoveDocumentUIManager(Document document)
        {
            if (docUIMgrs.ContainsKey(document))
            {
                docUIMgrs[document]?.DeInitializeUI();
                docUIMgrs[document]?.Dispose();
                docUIMgrs.Remove(document);
            }
        }

        // Track the connectors manager in new opened documents.
        public void AddDocument(Document document)
        {
            try
            {
                // PartDocument and AssemblyDocument are the only documents supported for deserialization.
                if (document is PartDocument)
                {
                    // The CeDocument must be registered before EnsureBIMDefinitionBaseline, which
                    // returns at once for documents not yet in the dictionary.
                    documents[document] = new CeDocument(document);
                    EnsureBIMDefinitionBaseline(document);
                    // Undo and Redo index these stacks without checking, so every document added
                    // to documents also needs both stacks.
                    undoBackups[document] = new Stack<IBackup>();
                    redoBackups[document] = new Stack<IBackup>();

                    var uom = document.UnitsOfMeasure;
                    // Takes a snapshot of the units so that
                    // isInventorsUnitsActualInCurrentDocument can later spot a change.
                    actualInvUnits[document] = new List<UnitsTypeEnum>
                    { uom.LengthUnits
                    , uom.AngleUnits
                    , uom.TimeUnits
                    , uom.MassUnits
                    };

                    // Ported from Revit. Load in case of new data available (overwriting old one).
                    if (documents[document].Update())
                    {
                        documents[document].SerializeDocument(document);
                    }
                }
                else if (document is AssemblyDocument)
                {
                    documents[document] = new CeDocument(document);
                    EnsureBIMDefinitionBaseline(document);
                    undoBackups[document] = new Stack<IBackup>();
                    redoBackups[document] = new Stack<IBackup>();

                    var uom = document.UnitsOfMeasure;
                    actualInvUnits[document] = new List<UnitsTypeEnum>
                    { uom.LengthUnits
                    , uom.AngleUnits
                    , uom.TimeUnits
                    , uom.MassUnits
                    };

                    // Ported from Revit. Load in case of new data available (overwriting old one).
                    if (documents[document].Update())
                    {
                        documents[document].SerializeDocument(document);
                    }
                }
            }
            catch (JsonSerializationException)
            {
                CeMessageBox.ShowOK("The saved BIM Definition data turned out to be outdated, so it will be deleted.", "BIM Definition Warning", "Ok");
            }
        }

        // Track the connectors manager when documents are closed.
        public void RemoveDocument(Document document, bool saveChanges = false)
        {
            if (!documents.ContainsKey(document)) { return; }

            // With saveChanges the data is serialized into the document before its tracking entry
            // is dropped, because UpdateDocument skips untracked documents.
            if (saveChanges)
            {
                UpdateDocument(document);
            }

            documents.Remove(document);

            // remove undo/redo stacks
            undoBackups.Remove(document);
            redoBackups.Remove(document);

            // Remove Units data
            actualInvUnits.Remove(document);
        }

        public void RefreshDocument(Document document)
        {
            if (document.DocumentType != DocumentTypeEnum.kPartDocumentObject &&
                document.DocumentType != DocumentTypeEnum.kAssemblyDocumentObject) { return; }

            try
            {
                if (documents.ContainsKey(document))
                {
                    // PartDocument and AssemblyDocument are the only documents supported for deserialization.
                    if (document is PartDocument)
                    {
                        // Refreshing replaces the CeDocument but keeps the existing undo and redo
                        // stacks, so their entries still refer to the earlier state.
                        documents[document] = new CeDocument(document);
                        EnsureBIMDefinitionBaseline(document);
                    }
                    else if (document is AssemblyDocument)
                    {
                        documents[document] = new CeDocument(document);
                        EnsureBIMDefinitionBaseline(document);
                    }

                    // The units snapshot is reset here too, so a later unit change is measured
                    // against this refresh.
                    var uom = document.UnitsOfMeasure;
                    actualInvUnits[document] = new List<UnitsTypeEnum>
                    { uom.LengthUnits
                    , uom.AngleUnits
                    , uom.TimeUnits
                    , uom.MassUnits
                    };
                }
            }
            catch (JsonSerializationException)
            {
                CeMessageBox.ShowOK("The saved BIM Definition data turned out to be outdated, so it will be deleted.", "BIM Definition Warning", "Ok");
            }
        }

        // Update connectors manager for the document specified.
        public void UpdateDocument(Document document)
        {
            if (documents.ContainsKey(document))
            {
                documents[document].SerializeDocument(document);
            }
        }

        /// <summary>
        /// Ensures complete initial BIM Definition state (hosting, class, behavior, category, parameters)
        /// for legacy documents that may not have metadata yet.
        /// </summary>
        private void EnsureBIMDefinitionBaseline(Document document)
        {
            if (document == null || !documents.ContainsKey(document))
                return;

            var parametersManager = documents[document].ParametersManager;
            if (parametersManager == null)
                return;

            // Behavior and category must be settled first, because subcategory seeding reads the
            // category that this step may have just set to the default.
            EnsureDefaultBehaviorAndCategory(parametersManager);
            EnsureBuiltInSubcategoriesForCategory(parametersManager);
        }

        /// <summary>
        /// Ensures that BehaviorTypeFileName, RevitCategoryTypeId, and RevitCategoryName are
        /// always populated with valid or default values.  Handles legacy assemblies without
        /// any BIM Definition data and cleans up invalid value sets.
        /// </summary>
        private static void EnsureDefaultBehaviorAndCategory(CeParametersManager parametersManager)
        {
            if (parametersManager == null) return;

            // A behavior counts as valid only if it is non-blank and is resolved by
            // GetRevitBehavior; otherwise it is replaced with the generic default.
            bool hasValidBehavior =
                !string.IsNullOrWhiteSpace(parametersManager.BehaviorTypeFileName) &&
                RevitBuiltInUtils.GetRevitBehavior(parametersManager.BehaviorTypeFileName) != null;

            if (!hasValidBehavior)
            {
                parametersManager.BehaviorTypeFileName = DefaultBehaviorTypeFileName;
            }

            bool hasValidCategory =
                !string.IsNullOrWhiteSpace(parametersManager.RevitCategoryTypeId) &&
                RevitBuiltInUtils.GetBuiltInCategoryByTypeId(parametersManager.RevitCategoryTypeId) != null;

            if (!hasValidCategory)
            {
                parametersManager.RevitCategoryTypeId = DefaultCategoryTypeId;
            }

            // The lookup runs again because RevitCategoryTypeId may have just been reset to the
            // default above.
            var category = RevitBuiltInUtils.GetBuiltInCategoryByTypeId(parametersManager.RevitCategoryTypeId);
            // An existing category name is kept even when the category id was replaced, so the
            // name is filled in only when blank.
            if (category != null && string.IsNullOrWhiteSpace(parametersManager.RevitCategoryName))
            {
                parametersManager.RevitCategoryName = category.Name;
            }

            // Ensure Type Name parameter is present with default value Standard for legacy documents.
            if (parametersManager.FamilyTypeNameParameter == null)
            {
                var typeNameTypeId = "autodesk.revit.parameter:symbolNameParam-1.0.0";
                var builtInTypeNameParam = RevitBuiltInUtils.GetBuiltInParameterByTypeId(typeNameTypeId) as CeRevitParameter;

                // A deep copy is stored so that edits to this document's Type Name never change
                // the shared built-in definition.
                parametersManager.FamilyTypeNameParameter = builtInTypeNameParam.DeepCopy();
                parametersManager.FamilyTypeNameParameter.ParamType = Autodesk.BIMContent.BCD.Model.ParameterDataType.Text;
                parametersManager.FamilyTypeNameParameter.RawValue = "Standard";
            }

            // Ensure Family Name is populated for legacy/migrated documents.
            if (string.IsNullOrEmpty(parametersManager.RevitFamilyName))
            {
                // DisplayName may include an extension, e.g. "Pump.iam" gives "Pump". When
                // Document is null, the family name becomes null.
                parametersManager.RevitFamilyName = System.IO.Path.GetFileNameWithoutExtension(parametersManager.Document?.DisplayName);
            }
        }

        /// <summary>
        /// Seeds the document with compatible built-in subcategories when the selected category supports
        /// them and the legacy document does not yet contain a subcategory configuration.
        /// </summary>
        private static void EnsureBuiltInSubcategoriesForCategory(CeParametersManager parametersManager)
        {
            if (parametersManager == null || string.IsNullOrWhiteSpace(parametersManager.RevitCategoryTypeId))
                return;

            var category = RevitBuiltInUtils.GetBuiltInCategoryByTypeId(parametersManager.RevitCategoryTypeId);
            if (category == null || !category.HasSubCategories)
                return;

            if (parametersManager.RevitSubCategories == null)
            {
                parametersManager.RevitSubCategories = new List<CeSubCategoryInfo>();
            }

            // Only non-custom entries with a non-blank TypeId count as already present, and the
            // match ignores case, so a built-in subcategory the document already has is never
            // added twice.
            var existingBuiltInTypeIds = new HashSet<string>(
                parametersManager.RevitSubCategories
                    .Where(subCategory => subCategory != null && !subCategory.IsCustom && !string.IsNullOrWhiteSpace(subCategory.TypeId))
                    .Select(subCategory => subCategory.TypeId),
                StringComparer.OrdinalIgnoreCase);

            // Built-in subcategories go in just before the first custom one, so built-ins stay
            // grouped ahead of custom entries; with no custom entry they are appended at the end.
            int insertIndex = parametersManager.RevitSubCategories.FindIndex(subCategory => subCategory?.IsCustom == true);
            if (insertIndex < 0)
            {
                insertIndex = parametersManager.RevitSubCategories.Count;
            }

            var compatibleSubCategories = category.SubCategories;
            if (compatibleSubCategories == null)
                return;

            foreach (var subCategory in compatibleSubCategories)
            {
                if (subCategory == null || string.IsNullOrWhiteSpace(subCategory.TypeId))
                    continue;

                // requireHostSubCategory is false, so compatibility is checked against the
                // category alone and not against a host subcategory.
                bool isCompatible = CeSubCategoryCompatibilityManager.Instance.IsSubcategoryCompatibleWithCategory(
                    subCategory.TypeId,
                    category.TypeId,
                    false);

                if (!isCompatible || existingBuiltInTypeIds.Contains(subCategory.TypeId))
                    continue;

                string displayName = API.Utility.SubcategoryDisplayNameMapper.GetDisplayName(subCategory.TypeId, subCategory.Name ?? string.Empty);
                var builtInSubCategory = new CeSubCategoryInfo(
                    displayName,
                    subCategory.TypeId,
                    parentCategoryTypeId: category.TypeId);

                parametersManager.RevitSubCategories.Insert(insertIndex, builtInSubCategory);
                // Each insert moves the next one down by one, so new built-ins keep the order in
                // which the category lists them.
                insertIndex++;
                // Recording each added TypeId keeps a repeat of the same TypeId in the category's
                // list from being inserted a second time.
                existingBuiltInTypeIds.Add(subCategory.TypeId);
            }
        }

        // Check if the local document is the only one.
        public bool IsDocumentSingle(Document document)
        {
            // This is true only when the given document is tracked and no other document is
            // tracked.
            return documents.ContainsKey(document) && documents.Count == 1;
        }

        public void SaveBackup(Document document)
        {
            if (documents.ContainsKey(document))
            {
                undoBackups[document].Push(new CeConnectorsBackup(documents[document].ConnectorManager));
            }
        }

        public void SaveParametersBackup(Document document)
        {
            if (documents.ContainsKey(document))
            {
                undoBackups[document].Push(new CeParametersManagerBackup(documents[document].ParametersManager));
            }
        }

        public void Undo(Document document)
        {
            if (!documents.ContainsKey(document)) return;
            // With an empty undo stack, Undo does nothing and leaves the redo stack as it is.
            if (undoBackups[document].Count < 1) return;

            var backup = undoBackups[document].Pop();

            if (backup is CeParametersManagerBackup parametersBackup)
            {
                // save current parameters state for redo
                redoBackups[document].Push(new CeParametersManagerBackup(documents[document].ParametersManager));

                // restore parameters from backup
                var backupJson = parametersBackup.GetBackup() as string;
                // An empty or null backup still leaves the redo entry pushed above, while the
                // parameters stay unchanged.
                if (!string.IsNullOrEmpty(backupJson))
                {
                    var restoredParams = JsonConvert.DeserializeObject<CeParametersManager>(backupJson);
                    if (restoredParams != null)
                    {
                        ((CeManager)restoredParams).PostDeserialization(document);
                        documents[document].ParametersManager = restoredParams;
                        UpdateDocument(document);
                    }
                }
            }
            else
            {
                // save current connector state for redo
                redoBackups[document].Push(new CeConnectorsBackup(documents[document].ConnectorManager));

                // restore connectors from backup
                CeConnectorManager mgr = backup.GetBackup() as CeConnectorManager;
                documents[document].ConnectorManager.SetData(mgr);
            }

            // No refresh happens when no UI manager is registered for the document, for example
            // after DeInitializeUIManagers.
            GetDocumentUIManager(document)?.Refresh();
        }

        public void Redo(Document document)
        {
            if (!documents.ContainsKey(document)) return;
            if (redoBackups[document].Count < 1) return;

            var backup = redoBackups[document].Pop();

            if (backup is CeParametersManagerBackup parametersBackup)
            {
                // save current parameters state for undo
                undoBackups[document].Push(new CeParametersManagerBackup(documents[document].ParametersManager));

                // restore parameters from backup
                var backupJson = parametersBackup.GetBackup() as string;
                if (!string.IsNullOrEmpty(backupJson))
                {
                    var restoredParams = JsonConvert.DeserializeObject<CeParametersManager>(backupJson);
                    if (restoredParams != null)
                    {
                        ((CeManager)restoredParams).PostDeserialization(document);
                        documents[document].ParametersManager = restoredParams;
                        UpdateDocument(document);
                    }
                }
            }
            else
            {
                // save current connector state for undo
                undoBackups[document].Push(new CeConnectorsBackup(documents[document].ConnectorManager));

                // restore connectors from backup
                CeConnectorManager mgr = backup.GetBackup() as CeConnectorManager;
                documents[document].ConnectorManager.SetData(mgr);
            }

            GetDocumentUIManager(document)?.Refresh();
        }

        public void SetBIMPropertiesDisableHandler(object handler)
        {
            // At most one handler is ever attached; later calls are ignored while one is already
            // subscribed.
            if (OnBIMPropertiesDisable == null)
                OnBIMPropertiesDisable += (BIMPropertiesDisableHandler)handler;
        }

        public void RemoveBIMPropertiesDisableHandler(object handler)
        {
            if (OnBIMPropertiesDisable != null)
                OnBIMPropertiesDisable -= (BIMPropertiesDisableHandler)handler;
        }

        public void DisableBIMPropertiesView(bool isEnable)
        {
            // With no subscriber the call does nothing.
            if (OnBIMPropertiesDisable == null)
                return;

            OnBIMPropertiesDisable(isEnable);
        }
        #endregion
    }
}
