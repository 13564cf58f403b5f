/*
 * Static helpers that connect an Inventor part or assembly document with its Revit-side parameter
 * model, CeRevitParameter. They store string attributes on documents and browser nodes, read
 * parameter and property values in document units, and keep ribbon commands and browser nodes in
 * step with the active document's model state. Parameter sync works in two steps over the shared
 * static parametersMapping: FindMappedParameter records which Revit-side parameters read an
 * Inventor parameter, and TryChangeParameter or TryDeleteParameter later consumes and removes that
 * entry. TryChangeProperty instead rescans a whole parameter list against the property sets, using
 * PropertyNameToCategory to find built-in properties. Unit helpers walk the Parent chain to the
 * owning document, or use the active document's UnitsOfMeasure, and attribute writes are bracketed
 * by CeTransactionManager transactions.
 */
using Autodesk.BIMContent.API.Common.Utility;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Core.Families;
using Autodesk.BIMContent.Inventor.API;
using Autodesk.BIMContent.Inventor.API.Common.Utility;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.Common;
using Autodesk.BIMContent.Inventor.Commands;
using Autodesk.BIMContent.Inventor.Dialog.Model;
using Autodesk.BIMContent.Inventor.Properties;
using Autodesk.BIMContent.Inventor.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using InventorAPI = Inventor;

namespace Autodesk.BIMContent.Inventor.Utility
{
    /// <summary>
    /// All members are static; the browser node counter is never reset, and parametersMapping keeps
    /// entries across calls until a change or delete consumes them.
    /// </summary>
    public static class CeUtils
    {
        /// <summary>
        /// Fallback family type name given to UpdateUtils.GetValidatedStringOrDefaultValue whenever
        /// the type-name parameter receives a new value.
        /// </summary>
        internal const string DefaultFamilyTypeName = "Standard";

        /// <summary>
        /// Id of the parameter that carries the family type name. Every write to a parameter with
        /// this Id, compared case-insensitively, goes through GetValidatedStringOrDefaultValue with
        /// DefaultFamilyTypeName instead of storing the raw value.
        /// </summary>
        private static string typeNameID = "autodesk.revit.parameter:symbolNameParam-1.0.0";

        /// <summary>
        /// Last issued browser node reference ID. GetBrowserNodeRefID increments it before each
        /// probe, so the first ID it can return is 41.
        /// </summary>
        private static int globalBrowserNodeRefID = 40;

        /// <summary>
        /// Units strings for which both GetParameterValue overloads return parameter.Value
        /// unconverted; they are matched case-insensitively.
        /// </summary>
        private const string UnitTypeBoolean = "Boolean";
        private const string UnitTypeText = "Text";
        /// <summary>
        /// Name of the property whose value GetPropertyValue turns into a DesignStatusProperty
        /// member name; the match is exact and case-sensitive.
        /// </summary>
        private const string DesignStatusPropertyName = "Design Status";
        /// <summary>
        /// Together with the Mass resource name, these names make IsPhysicalProperty return true.
        /// </summary>
        private const string PropertyNameDensity = "Density";
        private const string PropertyNameArea = "Area";
        private const string PropertyNameVolume = "Volume";

        /// <summary>
        /// Formatted with CeAddInGlobals.ClientID by GetProjectAttributeSetName to name the
        /// transient attribute set; the persistent set uses BimContentAttributeSetFormat.
        /// </summary>
        private const string BimContentTransientAttributeSetFormat = "BIM-Content-{0}-transient";

        private const string BimContentAttributeSetFormat = "BIM-Content-{0}";

        /// <summary>
        /// ChangeTheme replaces every resource dictionary whose Source contains this text.
        /// </summary>
        private const string ThemeXamlFileName = "Theme.xaml";
        /// <summary>
        /// Tolerance TryChangeProperty uses for built-in physical properties; user-defined ones use
        /// the tighter PhysicalPropertyTolerance. A difference of 5e-10 therefore counts as
        /// unchanged for a built-in property but as changed for a user-defined one.
        /// </summary>
        private const double PropertyComparisonTolerance = 1e-9;
        private const double PhysicalPropertyTolerance = 1e-10;
        /// <summary>
        /// Compared with the integer value of Parameter.ParameterType. A match makes the
        /// single-argument GetParameterValue return null.
        /// </summary>
        private const int TextParameterTypeValue = 11525;

        /// <summary>
        /// Maps each built-in property name, case-insensitively, to the name of the Inventor
        /// property set that holds it. GetCADDoubleValue and TryChangeProperty use membership here
        /// to tell built-in properties from user-defined ones, and to index
        /// PropertySets[set][name].
        /// </summary>
        public static readonly Dictionary<string, string> PropertyNameToCategory = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
            { Resources.PROPERTY_NAME_Author,                Resources.PROPERTY_SET_Inventor_Summary_Information},
            { Resources.PROPERTY_NAME_Comments,              Resources.PROPERTY_SET_Inventor_Summary_Information},
            { Resources.PROPERTY_NAME_Keywords,              Resources.PROPERTY_SET_Inventor_Summary_Information},
            { Resources.PROPERTY_NAME_Subject,               Resources.PROPERTY_SET_Inventor_Summary_Information},
            { Resources.PROPERTY_NAME_Title,                 Resources.PROPERTY_SET_Inventor_Summary_Information},
            { Resources.PROPERTY_NAME_Category,              Resources.PROPERTY_SET_Inventor_Document_Summary_Information},
            { Resources.PROPERTY_NAME_Company,               Resources.PROPERTY_SET_Inventor_Document_Summary_Information},
            { Resources.PROPERTY_NAME_Manager,               Resources.PROPERTY_SET_Inventor_Document_Summary_Information},
            { Resources.PROPERTY_NAME_Authority,             Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Cost_Center,           Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Description,           Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Revision_Number,       Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Designer,              Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Engineer,              Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Project,               Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Vendor,                Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Catalog_WEB_Link,      Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Part_Number,           Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Stock_Number,          Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Status,                Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Design_State,          Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Checked_By,            Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Checked_Date,          Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Eng_Approved_By,       Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Eng_Approved_Date,     Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Mfg_Approved_By,       Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Mfg_Approved_Date,     Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Material,              Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Cost,                  Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Density,               Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Mass,                  Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Area,                  Resources.PROPERTY_SET_Design_Tracking_Properties},
            { Resources.PROPERTY_NAME_Revit_Category,        Resources.PROPERTY_SET_Design_Tracking_Properties}
        };

        /// <summary>
        /// Pending links from an Inventor parameter to the Revit-side parameters that read its
        /// value. FindMappedParameter adds entries, and TryChangeParameter and TryDeleteParameter
        /// consume them and drop the key. An entry lives only until the next change or delete
        /// handled for that parameter. Because the field is static, it is shared by every caller.
        /// </summary>
        private static Dictionary<InventorAPI.Parameter, List<CeRevitParameter>> parametersMapping = new Dictionary<InventorAPI.Parameter, List<CeRevitParameter>>();

        /// <summary>
        /// Returns the next reference ID for which the active document's browser panes hold no
        /// client node definition under this add-in's GUID. With the counter at 40 and IDs 41 and
        /// 42 taken, the calls try 41, recurse, try 42, recurse, and return 43, leaving the counter
        /// at 43. Requires CeAddInGlobals.ActiveDocument to be set.
        /// </summary>
        public static int GetBrowserNodeRefID()
        {
            globalBrowserNodeRefID++;

            dynamic matchingNode = CeAddInGlobals.ActiveDocument.BrowserPanes.GetClientBrowserNodeDefinition(GetGuidId(typeof(StandardAddInServer)), CeUtils.globalBrowserNodeRefID);
            
            if (matchingNode == null)
            {
                return globalBrowserNodeRefID;
            }

            // The ID is in use, so recurse; the increment has already happened, so the next probe
            // tries a higher number.
            return GetBrowserNodeRefID();
        }

        /// <summary>
        /// Returns the GuidAttribute value declared directly on t; inherited attributes are not
        /// searched because the second argument is false. GetBrowserNodeRefID passes
        /// StandardAddInServer to get the client ID for its browser node lookups.
        /// </summary>
        public static string GetGuidId(Type t)
        {
            string strId = null;
            string strGuid = string.Empty;
            try
            {
                object[] aAttrs = t.GetCustomAttributes(typeof(GuidAttribute), false);
                GuidAttribute guidAttr = (GuidAttribute)aAttrs[0];
                strGuid = guidAttr.Value.ToString();
            }
            finally
            {
                strId = strGuid;
            }

            return strId;
        }

        /// <summary>
        /// With ClientID "abc", the result is "BIM-Content-abc", or "BIM-Content-abc-transient"
        /// when transient is true.
        /// </summary>
        private static string GetProjectAttributeSetName(bool transient)
        {
            if (transient)
            {
                return string.Format(BimContentTransientAttributeSetFormat, CeAddInGlobals.ClientID);
            }

            return string.Format(BimContentAttributeSetFormat, CeAddInGlobals.ClientID);
        }

        /// <summary>
        /// Finds this add-in's attribute set on a part or assembly component definition or on a
        /// client browser node definition. For a browser node it recurses into the node's
        /// BrowserNodeDefinition. Any other target type yields null, even when createIfAbsent is
        /// true. A missing set is created only when createIfAbsent is true, inside a transaction,
        /// as transient or persistent per the flag.
        /// </summary>
        private static InventorAPI.AttributeSet GetAttributeSet(object target, bool transient, bool createIfAbsent)
        {
            InventorAPI.AttributeSet attributeSet = null;
            InventorAPI.AttributeSets attributeSetColl = null;

            bool standardNaviableAttrSet = true;
            if (target is InventorAPI.PartDocument)
            {
                InventorAPI.PartDocument partDc = target as InventorAPI.PartDocument;
                attributeSetColl = partDc.ComponentDefinition.AttributeSets;
            }
            else if (target is InventorAPI.AssemblyDocument)
            {
                InventorAPI.AssemblyDocument assmDc = target as InventorAPI.AssemblyDocument;
                attributeSetColl = assmDc.ComponentDefinition.AttributeSets;
            }
            else if (target is InventorAPI.ClientBrowserNodeDefinitionObject)
            {
                InventorAPI.ClientBrowserNodeDefinitionObject clientBNodeDefinitionObj = target as InventorAPI.ClientBrowserNodeDefinitionObject;
                attributeSetColl = clientBNodeDefinitionObj.AttributeSets;
                // Client browser node definitions get false as the second argument of Add and
                // AddTransient; part and assembly definitions get true.
                standardNaviableAttrSet = false;
            }
            else if (target is InventorAPI.BrowserNode)
            {
                InventorAPI.BrowserNode browserNodeObj = target as InventorAPI.BrowserNode;
                // When this recursive call returns a set, the lookup below is skipped.
                // attributeSetColl stays null on this path, so a null result is returned as it is.
                attributeSet = GetAttributeSet(browserNodeObj.BrowserNodeDefinition, transient, createIfAbsent);
            }

            if (attributeSet == null && attributeSetColl != null)
            {
                string strClientID = GetProjectAttributeSetName(transient);

                // NameIsUsed is checked before get_Item so that a missing name leaves attributeSet
                // null instead of indexing an absent key.
                if (attributeSetColl.get_NameIsUsed(strClientID))
                {
                    attributeSet = attributeSetColl.get_Item(strClientID);
                }

                if (attributeSet == null && createIfAbsent)
                {
                    // Creation is bracketed by BeginTransaction and EndTransaction(true), so
                    // adding the set is one committed transaction.
                    CeAddInGlobals.CeTransactionManager.BeginTransaction(null, null, CeTransactionType.TransactionNormal);
                    if (transient)
                    {
                        attributeSet = attributeSetColl.AddTransient(strClientID, standardNaviableAttrSet);
                    }
                    else
                    {
                        attributeSet = attributeSetColl.Add(strClientID, standardNaviableAttrSet);
                    }
                    CeAddInGlobals.CeTransactionManager.EndTransaction(true);
                }
            }

            return attributeSet;
        }

        /// <summary>
        /// Returns the named attribute from the add-in's set on target. When createIfAbsent is true
        /// it creates both the set and an empty string-typed attribute. Every attribute created
        /// here is kStringType, which is the only type LoadAttribute accepts.
        /// </summary>
        private static InventorAPI.Attribute GetAttribute(object target, string strAttributeName, bool transient, bool createIfAbsent)
        {
            InventorAPI.Attribute retAttribute = null;
            InventorAPI.AttributeSet transientAttrset = GetAttributeSet(target, transient, createIfAbsent);

            if (transientAttrset != null)
            {
                if (transientAttrset.get_NameIsUsed(strAttributeName))
                {
                    retAttribute = transientAttrset.get_Item(strAttributeName);
                }
                if (retAttribute == null && createIfAbsent)
                {
                    string valueStr = string.Empty;
                    CeAddInGlobals.CeTransactionManager.BeginTransaction(null, null, CeTransactionType.TransactionNormal);
                    retAttribute = transientAttrset.Add(strAttributeName, InventorAPI.ValueTypeEnum.kStringType, valueStr);
                    CeAddInGlobals.CeTransactionManager.EndTransaction(true);
                }
            }

            return retAttribute;
        }

        /// <summary>
        /// Writes a string into the named attribute, creating the set and the attribute on first
        /// use. Returns false when target is not a supported type, because GetAttribute then yields
        /// null. The value assignment runs in its own transaction, separate from any creation
        /// transactions GetAttribute opened.
        /// </summary>
        public static bool SaveAttribute(object target, string strAttributeName, bool transient, string strAttributeValue)
        {
            bool retFlag = false;

            InventorAPI.Attribute ceAttr = GetAttribute(target, strAttributeName, transient, true);
            if (ceAttr != null)
            {
                CeAddInGlobals.CeTransactionManager.BeginTransaction(null, null, CeTransactionType.TransactionNormal);
                ceAttr.Value = strAttributeValue;
                retFlag = true;
                CeAddInGlobals.CeTransactionManager.EndTransaction(true);
            }
            return retFlag;
        }
        
        /// <summary>
        /// Reads the named attribute without creating anything. strAttributeValue is changed, and
        /// true returned, only when the attribute exists and holds a string; otherwise the caller's
        /// value is left as it was and false is returned.
        /// </summary>
        public static bool LoadAttribute(object target, string strAttributeName, bool transient, ref string strAttributeValue)
        {
            bool retFlag = false;

            InventorAPI.Attribute ceAttr = GetAttribute(target, strAttributeName, transient, false);
            if (ceAttr != null)
            {
                object aValue = ceAttr.Value;

                Type valType = aValue.GetType();
                if (valType == typeof(string))
                {
                    strAttributeValue = aValue as string;
                    retFlag = true;
                }
            }

            return retFlag;
        }

        /// <summary>
        /// Returns the user coordinate systems of a part's or assembly's component definition. For
        /// a null doc or any other document type, both casts fail and null is returned.
        /// </summary>
        public static InventorAPI.UserCoordinateSystems GetUCSCollection(InventorAPI.Document doc)
        {
            InventorAPI.UserCoordinateSystems ucsCollection = null;

            InventorAPI.AssemblyDocument assemblyDocument = doc as InventorAPI.AssemblyDocument;
            InventorAPI.PartDocument partDocument = doc as InventorAPI.PartDocument;

            if (assemblyDocument != null)
            {
                InventorAPI.AssemblyComponentDefinition assemblyComponentDefinition = assemblyDocument.ComponentDefinition;
                ucsCollection = assemblyComponentDefinition.UserCoordinateSystems;
            }
            else if (partDocument != null)
            {
                InventorAPI.PartComponentDefinition partComponentDefinition = partDocument.ComponentDefinition;
                ucsCollection = partComponentDefinition.UserCoordinateSystems;
            }

            return ucsCollection;
        }

        /// <summary>
        /// Reports whether the RibbonTabName tab is active on the assembly or part ribbon, chosen
        /// by document type. Other document types, or a tab lookup that yields null, return false.
        /// </summary>
        public static bool MIDRibbonActive(InventorAPI.Document doc)
        {
            InventorAPI.AssemblyDocument assemblyDocument = doc as InventorAPI.AssemblyDocument;
            InventorAPI.PartDocument partDocument = doc as InventorAPI.PartDocument;

            bool ribbonActive = false;
            if (assemblyDocument != null)
            {
                dynamic ribbon = CeAddInGlobals.Application.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_ASSEMBLY];
                dynamic ribbonTab = ribbon.RibbonTabs[CeModelerConstants.RibbonTabName];
                if(ribbonTab != null)
                {
                    ribbonActive = ribbonTab.Active;
                }
            }
            else if (partDocument != null)
            {
                dynamic ribbon = CeAddInGlobals.Application.UserInterfaceManager.Ribbons[CeModelerConstants.BMP_PART];
                dynamic ribbonTab = ribbon.RibbonTabs[CeModelerConstants.RibbonTabName];
                if (ribbonTab != null)
                {
                    ribbonActive = ribbonTab.Active;
                }
            }
            return ribbonActive;
        }

        /// <summary>
        /// Picks the document that carries data for an assembly with several model states. Parts,
        /// assemblies with no component definition and assemblies with one or no model state return
        /// doc unchanged. Otherwise the loop records the primary state and the first member state.
        /// A member state wins and its FactoryDocument is returned; if there is none, the primary
        /// state's MemberDocument is used; if the chosen document is null, doc is returned.
        /// </summary>
        private static InventorAPI.Document GetDataDocument(InventorAPI.Document doc)
        {
            InventorAPI.AssemblyDocument assemblyDocument = doc as InventorAPI.AssemblyDocument;
            if (assemblyDocument == null)
            {
                return doc;
            }

            InventorAPI.AssemblyComponentDefinition assemblyComponentDefinition = assemblyDocument.ComponentDefinition;
            if (assemblyComponentDefinition == null)
            {
                return doc;
            }

            InventorAPI.ModelStates modelStates = assemblyComponentDefinition.ModelStates;
            long modelStateCount = modelStates.Count;
            if (modelStateCount <= 1)
            {
                return doc;
            }

            InventorAPI.ModelState preferredMemberModelState = null;
            InventorAPI.ModelState factoryMemberModelState = null;
            foreach (InventorAPI.ModelState modelState in modelStates)
            {
                if (null != modelState)
                {
                    if (modelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType)
                    {
                        factoryMemberModelState = modelState;
                    }

                    else if ((preferredMemberModelState == null) && (modelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kMemberModelStateType))
                    {
                        preferredMemberModelState = modelState;
                    }

                    // Stops early once both kinds are found; later member states are never
                    // considered because the first one found is kept.
                    if ((factoryMemberModelState != null) && (preferredMemberModelState != null))
                    {
                        break;
                    }
                }
            }

            if (null != preferredMemberModelState)
            {
                InventorAPI.Document documentFromFactoryMode = preferredMemberModelState.FactoryDocument;
                if (null != documentFromFactoryMode)
                {
                    return documentFromFactoryMode;
                }
            }
            else if (null != factoryMemberModelState)
            {
                InventorAPI.Document documentInMemberMode = factoryMemberModelState.MemberDocument;
                if (null != documentInMemberMode)
                {
                    return documentInMemberMode;
                }
            }

            return doc;
        }

        /// <summary>
        /// Returns the work points of the part's component definition or, for an assembly, of the
        /// document GetDataDocument chooses. If that document is not an assembly, or if doc is
        /// neither a part nor an assembly, null is returned.
        /// </summary>
        public static InventorAPI.WorkPoints GetWorkPointsCollection(InventorAPI.Document doc)
        {
            InventorAPI.AssemblyDocument assemblyDocument = doc as InventorAPI.AssemblyDocument;
            InventorAPI.PartDocument partDocument = doc as InventorAPI.PartDocument;

            InventorAPI.WorkPoints workPointsCollection = null;
            if (assemblyDocument != null)
            {
                InventorAPI.Document memberDocument = GetDataDocument(doc);
                InventorAPI.AssemblyDocument memberAssemblyDocument = memberDocument as InventorAPI.AssemblyDocument;
                if(memberAssemblyDocument != null)
                {

                    InventorAPI.AssemblyComponentDefinition assemblyComponentDefinition = memberAssemblyDocument.ComponentDefinition;
                    workPointsCollection = assemblyComponentDefinition.WorkPoints;
                }
            }
            else if (partDocument != null)
            {
                InventorAPI.PartComponentDefinition partComponentDefinition = partDocument.ComponentDefinition;
                workPointsCollection = partComponentDefinition.WorkPoints;
            }

            return workPointsCollection;
        }

        /// <summary>
        /// Shows a Yes/No message box whose text is Warn_InsertionPoint_UCS_Message with
        /// strContains inserted at {0}, and returns the user's choice; the call blocks until the
        /// box is closed.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowWarningMessage(string strContains)
        {
            System.Windows.Forms.DialogResult r = System.Windows.Forms.MessageBox.Show(
                string.Format(Resources.Warn_InsertionPoint_UCS_Message, strContains),
                Resources.Warn_MID, System.Windows.Forms.MessageBoxButtons.YesNo);

            return r;
        }

        /// <summary>
        /// Loads the icon at the path ResourceUtils.GetResPath resolves, at 16x16, and converts it
        /// to a WPF ImageSource through a GDI bitmap handle. The using blocks dispose the icon and
        /// bitmap when the method returns or throws.
        /// </summary>
        public static System.Windows.Media.ImageSource LoadImage(string path)
        {
            using (System.Drawing.Icon icon = new System.Drawing.Icon(ResourceUtils.GetResPath(path), new System.Drawing.Size(16, 16)))
            using (System.Drawing.Bitmap bitmap = icon.ToBitmap())
            {
                IntPtr hBitmap = bitmap.GetHbitmap();
                try
                {
                    return System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                        hBitmap,
                                        IntPtr.Zero,
                                        System.Windows.Int32Rect.Empty,
                                        System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                }
                finally
                {
                    // GetHbitmap allocates a GDI object that managed disposal does not free, so it
                    // is released here even when the conversion throws.
                    DeleteObject(hBitmap);
                }
            }
        }

        /// <summary>
        /// P/Invoke into gdi32, used to release the HBITMAP that LoadImage creates.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Gets the value to store for a Revit-side parameter. Boolean and Text parameters pass
        /// parameter.Value through. Everything else goes to SyncInventorParameterUnitsToRevit,
        /// which returns the value in the parameter's own units and may change
        /// revitParam.Value.Unit to match.
        /// </summary>
        public static object GetParameterValue(InventorAPI.Parameter parameter, CeRevitParameter revitParam)
        {
            // Sync the type to autodesk.unit.unit:autodesk.unit.unit.unit.revit.* base on setting from inventor document
            string parameterUnits = parameter.Units;
            if (parameterUnits.Equals(UnitTypeBoolean, StringComparison.OrdinalIgnoreCase)
                || parameterUnits.Equals(UnitTypeText, StringComparison.OrdinalIgnoreCase))
            {
                return parameter.Value;
            }

            return SyncInventorParameterUnitsToRevit(parameter, revitParam);
        }

        /// <summary>
        /// Gets parameter value for display (separate dialog), in current document units only.
        /// Does not change RevitParam.Value.Unit; avoids MID-3937 (Revit rejects converting back from current db units to meters).
        /// </summary>
        public static object GetParameterValue(InventorAPI.Parameter parameter)
        {
            // The Units check runs before the ParameterType check, so a Boolean or Text parameter
            // returns its value even if its ParameterType would match TextParameterTypeValue.
            string parameterUnits = parameter.Units;
            if (parameterUnits.Equals(UnitTypeBoolean, StringComparison.OrdinalIgnoreCase)
                || parameterUnits.Equals(UnitTypeText, StringComparison.OrdinalIgnoreCase))
            {
                return parameter.Value;
            }

            // Parameters of this type have no numeric value to convert
            if ((int)parameter.ParameterType == TextParameterTypeValue)
            {
                return null;
            }

            // Numeric parameters are converted from their database value into parameter.Units;
            // null comes back if no document is reached or the conversion throws.
            return GetNumericParameterValueInUnits(parameter);
        }

        /// <summary>
        /// Gets the Inventor UnitsTypeEnum for the parameter's current units (for ConvertUnits).
        /// Walks the parent chain to find the document and uses its UnitsOfMeasure.
        /// Returns null if no document is found or the units cannot be resolved.
        /// </summary>
        public static InventorAPI.UnitsTypeEnum? GetInvUnit(InventorAPI.Parameter parameter)
        {
            // Parent is read through dynamic dispatch, so any owner that exposes Parent can be
            // walked. Only the lookup below is inside a try, so a failing Parent read propagates
            // to the caller.
            var parameterUnits = parameter.Units;
            object parent = parameter.Parent;
            
            // Walk parent chain to find document
            while (parent is not InventorAPI.Document && parent is not null)
            {
                parent = ((dynamic)parent).Parent;
            }
            // If the chain ends in null instead of a document, unitsOfMeasure is null and the
            // null-conditional call below returns null without throwing.
            InventorAPI.UnitsOfMeasure unitsOfMeasure = (parent as InventorAPI.Document)?.UnitsOfMeasure;

            try
            {
                return unitsOfMeasure?.GetTypeFromString(parameterUnits);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Walks Parent links up to the owning document, asks its UnitsOfMeasure for the database
        /// units of the parameter's expression, and converts ModelValue from those units into
        /// parameter.Units. For example, a length parameter shown in mm with a database unit of cm
        /// and a ModelValue of 8.04 yields 80.4. Any failure in the walk or the conversion returns
        /// null.
        /// </summary>
        private static object GetNumericParameterValueInUnits(InventorAPI.Parameter parameter)
        {
            var parameterUnits = parameter.Units;
            object parent = parameter.Parent;
            while (parent is not InventorAPI.Document && parent is not null)
            {
                try
                {
                    parent = ((dynamic)parent).Parent;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            try
            {
                InventorAPI.UnitsOfMeasure unitsOfMeasure = (parent as InventorAPI.Document)?.UnitsOfMeasure;

                string databaseUnits = unitsOfMeasure?.GetDatabaseUnitsFromExpression(parameter.Expression, parameterUnits);
                return unitsOfMeasure?.ConvertUnits(parameter.ModelValue, databaseUnits, parameterUnits);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a property value as the Revit side sees it. Design Status becomes a
        /// DesignStatusProperty member name, and Mass, when stored as a double in grams, is
        /// converted to the document's mass units. Any other value is returned unchanged.
        /// </summary>
        public static object GetPropertyValue(InventorAPI.Property property)
        {
            // Handle Design Status conversion from DesignStatusEnum to string
            if (property.Name == DesignStatusPropertyName)
            {
                // Enum.GetName returns null for a value with no matching member, so callers can
                // receive null here.
                return Enum.GetName(typeof(DesignStatusProperty), property.Value);
            }

            // Handle Mass property unit conversion (from grams to the document mass units)
            if (IsMassProperty(property) && property.Value is double massValueInGrams)
            {
                return GetMassPropertyValueInDocumentUnits(property, massValueInGrams);
            }

            return property.Value;
        }

        /// <summary>
        /// Same conversion as GetPropertyValue but formatted for display (e.g. with unit).
        /// For Mass property, returns value in Inventor document units (kg/lb/g/lb-oz) with unit; otherwise ToString on converted value.
        /// </summary>
        public static string GetPropertyValueForDisplay(InventorAPI.Property property)
        {
            // A null property gives an empty string instead of throwing, unlike GetPropertyValue.
            if (property is null)
            {
                return string.Empty;
            }

            if (property.Name == DesignStatusPropertyName)
            {
                return Enum.GetName(typeof(DesignStatusProperty), property.Value) ?? string.Empty;
            }

            if (IsMassProperty(property) && property.Value is double massValueInGrams)
            {
                double convertedValue = GetMassPropertyValueInDocumentUnits(property, massValueInGrams);
                // F15 with the invariant culture gives a '.' separator and 15 fixed decimals.
                // Trailing zeros are then trimmed, and the point too if nothing follows it: 1.5
                // becomes 1.500000000000000 and then 1.5, and 3.0 becomes "3." and then "3".
                string formattedValue = convertedValue.ToString("F15", CultureInfo.InvariantCulture);
                // The guard keeps TrimEnd('0') away from strings with no decimal point, where it
                // would strip integer zeros.
                if (formattedValue.Contains("."))
                {
                    formattedValue = formattedValue.TrimEnd('0');
                    formattedValue = formattedValue.TrimEnd('.');
                }

                // The unit text comes from the document's MassUnits. When it cannot be found, only
                // the number is returned.
                string unitString = GetMassPropertyUnitString(property);
                if (!string.IsNullOrEmpty(unitString))
                {
                    return formattedValue + " " + unitString;
                }

                return formattedValue;
            }

            // Density, Area and Volume get the same trimmed formatting but no conversion and no
            // unit. A Mass value that is not a double skips both branches and falls through to
            // ToString.
            if (IsPhysicalProperty(property) && property.Value is double physicalValue)
            {
                string formattedValue = physicalValue.ToString("F15", CultureInfo.InvariantCulture);
                if (formattedValue.Contains("."))
                {
                    formattedValue = formattedValue.TrimEnd('0');
                    formattedValue = formattedValue.TrimEnd('.');
                }

                return formattedValue;
            }

            // Other values use their own ToString, which formats numbers with the current culture,
            // unlike the branches above.
            return property.Value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Checks if the property is the Mass property from Design Tracking Properties.
        /// </summary>
        public static bool IsMassProperty(InventorAPI.Property property)
        {
            if (property is null || string.IsNullOrEmpty(property.Name))
            {
                return false;
            }

            return property.Name.Equals(Resources.PROPERTY_NAME_Mass, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks if the property is one of Mass, Density, Area, or Volume (physical properties that have different numerical representations in AEC vs Inventor).
        /// </summary>
        private static bool IsPhysicalProperty(InventorAPI.Property property)
        {
            if (property is null || string.IsNullOrEmpty(property.Name))
            {
                return false;
            }

            // Mass is matched through its Resources name, while Density, Area and Volume use fixed
            // constants, so only the Mass match follows the resource text.
            string propertyName = property.Name;
            return propertyName.Equals(Resources.PROPERTY_NAME_Mass, StringComparison.OrdinalIgnoreCase)
                || propertyName.Equals(PropertyNameDensity, StringComparison.OrdinalIgnoreCase)
                || propertyName.Equals(PropertyNameArea, StringComparison.OrdinalIgnoreCase)
                || propertyName.Equals(PropertyNameVolume, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts Mass property value from grams to Inventor document units based on document's MassUnits setting.
        /// Returns the converted value, or the original value if conversion fails.
        /// </summary>
        /// <param name="property">The Mass property.</param>
        /// <param name="massValueInGrams">Mass value in grams.</param>
        /// <returns>Mass value converted to document units, or original value if conversion fails.</returns>
        private static double GetMassPropertyValueInDocumentUnits(InventorAPI.Property property, double massValueInGrams)
        {
            // Every path that cannot convert returns the input unchanged, so callers cannot tell a
            // failed conversion from a document whose mass unit is grams. For example, 1500 with
            // document MassUnits in kilograms returns 1.5; in grams it returns 1500 without
            // calling ConvertUnits.
            try
            {
                object parent = property.Parent;
                
                // Walk up parent chain to find document
                while (parent is not InventorAPI.Document && parent != null)
                {
                    try
                    {
                        parent = ((dynamic)parent).Parent;
                    }
                    catch
                    {
                        // Parent property not accessible, exit loop
                        return massValueInGrams;
                    }
                }
                
                // Get UnitsOfMeasure from document
                InventorAPI.UnitsOfMeasure unitsOfMeasure = (parent as InventorAPI.Document)?.UnitsOfMeasure;
                
                if (unitsOfMeasure == null)
                {
                    return massValueInGrams;
                }

                // Get MassUnits UnitsTypeEnum directly from document
                InventorAPI.UnitsTypeEnum massUnitsType = unitsOfMeasure.MassUnits;
                
                // Convert only if the document mass units are not grams
                if (massUnitsType != InventorAPI.UnitsTypeEnum.kGramMassUnits)
                {
                    // Use ConvertUnits with UnitsTypeEnum directly - no string conversion needed!
                    double convertedValue = unitsOfMeasure.ConvertUnits(
                        massValueInGrams,
                        InventorAPI.UnitsTypeEnum.kGramMassUnits,
                        massUnitsType
                    );
                    return convertedValue;
                }
            }
            catch (Exception)
            {
                // If conversion fails, return original value
            }

            return massValueInGrams;
        }

        /// <summary>
        /// Gets the Revit unit type identifier (string format) for the Mass property according to document's MassUnits setting.
        /// Used when creating parameters in Revit to set the correct unit (e.g., autodesk.unit.unit:grams-1.0.1, autodesk.unit.unit:kilograms-1.0.1).
        /// </summary>
        /// <param name="property">The Mass property.</param>
        /// <returns>Revit unit type identifier string (e.g., "autodesk.unit.unit:grams-1.0.1"), or empty string if not found.</returns>
        public static string GetMassPropertyUnitTypeId(InventorAPI.Property property)
        {
            // Maps the owning document's MassUnits to a Revit unit id through
            // UnitUtils.GetRevitUnitTypeId. An unreachable document, a missing UnitsOfMeasure or
            // any exception gives an empty string. The result depends only on document settings,
            // not on the property's value.
            try
            {
                object parent = property.Parent;

                // Walk up parent chain to find document
                while (parent is not InventorAPI.Document && parent != null)
                {
                    try
                    {
                        parent = ((dynamic)parent).Parent;
                    }
                    catch
                    {
                        // Parent property not accessible, exit loop
                        return string.Empty;
                    }
                }

                // Get UnitsOfMeasure from document
                InventorAPI.UnitsOfMeasure unitsOfMeasure = (parent as InventorAPI.Document)?.UnitsOfMeasure;
                
                if (unitsOfMeasure != null)
                {
                    // Get MassUnits UnitsTypeEnum from document
                    InventorAPI.UnitsTypeEnum massUnitsType = unitsOfMeasure.MassUnits;
                    
                    // Convert to Revit unit type identifier string using UnitUtils
                    string unitTypeId = UnitUtils.GetRevitUnitTypeId(massUnitsType);
                    
                    return unitTypeId;
                }
            }
            catch (Exception)
            {
                // Return empty string if conversion fails
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the unit display string (e.g. "kg", "lb", "g") for the Mass property according to document's MassUnits.
        /// </summary>
        private static string GetMassPropertyUnitString(InventorAPI.Property property)
        {
            // Uses the same parent walk as the other mass helpers, and the text comes from
            // UnitsOfMeasure.GetStringFromType. Every failure path yields an empty string, which
            // makes GetPropertyValueForDisplay leave out the unit.
            try
            {
                object parent = property.Parent;
                while (parent is not InventorAPI.Document && parent != null)
                {
                    try
                    {
                        parent = ((dynamic)parent).Parent;
                    }
                    catch
                    {
                        return string.Empty;
                    }
                }
                if (parent is InventorAPI.Document doc)
                {
                    InventorAPI.UnitsOfMeasure unitsOfMeasure = doc.UnitsOfMeasure;
                    if (unitsOfMeasure != null)
                    {
                        InventorAPI.UnitsTypeEnum massUnitsType = unitsOfMeasure.MassUnits;
                        return unitsOfMeasure.GetStringFromType(massUnitsType);
                    }
                }
            }
            catch (Exception)
            {
                // Return empty string if conversion fails
            }
            return string.Empty;
        }

        public static void PopulateRevitCategoryProperty(string categoryName)
        {
            try
            {
                InventorAPI.PartDocument partDoc = CeAddInGlobals.ActiveDocument as InventorAPI.PartDocument;
                InventorAPI.AssemblyDocument assemblyDoc = CeAddInGlobals.ActiveDocument as InventorAPI.AssemblyDocument;
                InventorAPI.PropertySets inventorProperties = null;

                if (partDoc != null)
                {
                    inventorProperties = partDoc.PropertySets;
                }
                else if (assemblyDoc != null)
                {
                    inventorProperties = assemblyDoc.PropertySets;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reads a number for CADPar from the application's active document, trying three sources
        /// in order: a built-in property listed in PropertyNameToCategory, a user-defined property
        /// when ParameterType is UserDefinedParameter, and otherwise a component definition
        /// parameter. The two property paths unbox with a (double) cast, so they need the converted
        /// value to be a boxed double.
        /// </summary>
        public static double GetCADDoubleValue(ICADParameter CADPar)
        {
            dynamic doc = CeAddInGlobals.Application.ActiveDocument;

            // Built-in names are checked first, so a user-defined parameter whose name matches a
            // built-in entry reads the built-in property.
            if (PropertyNameToCategory.ContainsKey(CADPar.Name))
            {
                dynamic prop = doc.PropertySets[PropertyNameToCategory[CADPar.Name]][CADPar.Name];

                return (double)GetPropertyValue(prop);
            }

            if (CADPar.ParameterType == ParameterType.UserDefinedParameter)
            {
                dynamic prop = doc.PropertySets[Resources.PROPERTY_SET_Inventor_User_Defined_Properties][CADPar.Name];
                return (double)GetPropertyValue(prop);
            }

            // Parameter values come from the single-argument overload, which converts to the
            // parameter's units and leaves Revit units untouched.
            dynamic customParam = doc.ComponentDefinition.Parameters[CADPar.Name];

            return GetParameterValue(customParam);
        }

        /// <summary>
        /// Records which Revit-side parameters take their value from changedParameter: those whose
        /// CADParameter is of type CADParameter and whose name equals the Inventor parameter's name
        /// ordinally and case-sensitively. Nothing is stored when none match. Matches are appended
        /// to any existing list for the same key, so calling twice with the same input lists each
        /// match twice, and TryChangeParameter then updates and reports it twice.
        /// </summary>
        public static void FindMappedParameter(IEnumerable<CeRevitParameter> parameters, InventorAPI.Parameter changedParameter)
        {
            List<CeRevitParameter> matchedParameters = parameters
                .Where(p => p.CADParameter.ParameterType == ParameterType.CADParameter && p.CADParameter.Name.Equals(changedParameter.Name, StringComparison.Ordinal)).ToList();

            if (!matchedParameters.Any())
            {
                return;
            }

            if (parametersMapping.ContainsKey(changedParameter))
            {
                foreach (var param in matchedParameters)
                {
                    parametersMapping[changedParameter].Add(param);
                }
            }
            else
            {
                // The filtered list itself becomes the stored value, and later calls for the same
                // key append to it.
                parametersMapping.Add(changedParameter, matchedParameters);
            }
        }

        /// <summary>
        /// Tries to change the parameter of CE default parameters.
        /// </summary>
        /// <param name="changedParameter">The Inventor changed parameter.</param>
        /// <param name="customParams">Custom parameters to delete if deleted.</param>
        /// <returns>bool.</returns>
        public static bool TryChangeParameter(InventorAPI.Parameter changedParameter, ref List<CeRevitParameter> customParams)
        {
            // Consumes the mapping for changedParameter. Each linked parameter takes the Inventor
            // parameter's current name, so a rename follows through, and gets a fresh value. The
            // type-name parameter instead gets a validated string with Standard as the fallback.
            // User-defined links are appended to customParams. The key is then removed, so a
            // second call returns false until FindMappedParameter runs again.
            bool result = false;
            if (parametersMapping.ContainsKey(changedParameter))
            {
                foreach (var paramsToChange in parametersMapping[changedParameter])
                {
                    paramsToChange.CADParameter.Name = changedParameter.Name;
                    // The value is read with the Revit-aware overload, so
                    // paramsToChange.Value.Unit may change before RawValue is set.
                    object rawValue = GetParameterValue(changedParameter, paramsToChange);
                    if (paramsToChange.Id.Equals(typeNameID, StringComparison.OrdinalIgnoreCase))
                    {
                        paramsToChange.RawValue = UpdateUtils.GetValidatedStringOrDefaultValue(rawValue, DefaultFamilyTypeName);
                    }
                    else
                    {
                        paramsToChange.RawValue = rawValue;
                    }

                    if (paramsToChange.UserDefined)
                    {
                        customParams.Add(paramsToChange);
                    }
                }

                parametersMapping.Remove(changedParameter);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Tries to change the parameter of CE default parameters.
        /// </summary>
        /// <param name="changedParameter">The Inventor changed parameter.</param>
        /// <param name="collectionToChange">The CE parameters collection to change.</param>
        /// <param name="customParams">Custom parameters to delete if deleted.</param>
        /// <returns>bool.</returns>
        public static bool TryChangeParameter(InventorAPI.Parameter changedParameter, IEnumerable<CeRevitParameter> collectionToChange, ref List<CeRevitParameter> customParams)
        {
            // Updates only the linked parameters that also appear in collectionToChange with the
            // same Id and a CADParameter name equal to the Inventor parameter's current name.
            // Updated links are removed from the stored list, and unmatched links stay for a later
            // call. The key is dropped only once its list is empty. Returns true whenever the key
            // existed, even if nothing was updated.
            bool result = false;
            if (parametersMapping.ContainsKey(changedParameter))
            {
                for (int i = 0; i < parametersMapping[changedParameter].Count(); i++)
                {
                    // FirstOrDefault takes the first collection entry that matches both Id and
                    // name; string.Equals without a comparer is ordinal and case-sensitive.
                    CeRevitParameter paramsToChange = collectionToChange.FirstOrDefault(c => c.Id == parametersMapping[changedParameter][i].Id && c.CADParameter.Name.Equals(changedParameter.Name));
                    if (paramsToChange != null)
                    {
                        paramsToChange.CADParameter.Name = changedParameter.Name;
                        object rawValue = GetParameterValue(changedParameter, paramsToChange);
                        if (paramsToChange.Id.Equals(typeNameID, StringComparison.OrdinalIgnoreCase))
                        {
                            paramsToChange.RawValue = UpdateUtils.GetValidatedStringOrDefaultValue(rawValue, DefaultFamilyTypeName);
                        }
                        else
                        {
                            paramsToChange.RawValue = rawValue;
                        }

                        if (parametersMapping[changedParameter][i].UserDefined)
                        {
                            // The stored link, not the collection entry found above, is the one
                            // added to customParams.
                            customParams.Add(parametersMapping[changedParameter][i]);
                        }

                        // RemoveAt shifts later items down one place, so i-- makes the loop
                        // revisit the same index. With links [a, b] and a matched, a is removed, i
                        // goes from 0 to -1 and back to 0, and b is checked next.
                        parametersMapping[changedParameter].RemoveAt(i);
                        i--;
                    }
                }

                // The key is kept while unmatched links remain, so a later call with another
                // collection can still resolve them.
                if (parametersMapping[changedParameter].Count() == 0)
                {
                    parametersMapping.Remove(changedParameter);
                }

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Tries to delete parameter.
        /// </summary>
        /// <param name="changedParameter">Parameter which was removed.</param>
        /// <param name="customParamsToDelete">If parameter was deleted, return parameter model for deletion.</param>
        /// <returns>True if deleted.</returns>
        public static bool TryDeleteParameter(InventorAPI.Parameter changedParameter, ref List<CeRevitParameter> customParamsToDelete)
        {
            // Handles removal of a mapped Inventor parameter. User-defined links are queued in
            // customParamsToDelete for the caller to remove. Built-in links are reset from the
            // default that RevitBuiltInUtils.GetBuiltInParameterById returns for their
            // BuiltInParameterId. The key is then removed; the method returns false when the
            // parameter was not mapped.
            bool result = false;
            if (parametersMapping.ContainsKey(changedParameter))
            {
                foreach (var ceParams in parametersMapping[changedParameter])
                {
                    if (ceParams.UserDefined)
                    {
                        customParamsToDelete.Add(ceParams);
                    }
                    else
                    {
                        CeRevitParameter defaultBuiltInParam = RevitBuiltInUtils.GetBuiltInParameterById(ceParams.BuiltInParameterId) as CeRevitParameter;

                        ceParams.SetSpecificData(defaultBuiltInParam);
                    }
                }
                
                parametersMapping.Remove(changedParameter);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Tries to find the property changed.
        /// </summary>
        /// <param name="parameters">Ceparameters.</param>
        /// <param name="properties">Properties collection.</param>
        /// <param name="customParamsToDelete">Properties for deletion.</param>
        /// <returns>True if changed.</returns>
        public static bool TryChangeProperty(IEnumerable<CeRevitParameter> parameters, InventorAPI.PropertySets properties, ref List<CeRevitParameter> customParamsToDelete)
        {
            // Rereads every parameter in the list from the property sets and writes RawValue where
            // it differs. Returns true if any parameter changed, was reset or was queued for
            // deletion. Names in PropertyNameToCategory are looked up in their built-in set; all
            // others are looked up in the user-defined set, where a failed lookup means the
            // property is gone.
            bool result = false;
            foreach (var ceParams in parameters)
            {
                InventorAPI.Property propToChange = null;
                // Check if this is a default property mapped via PropertyNameToCategory
                if (PropertyNameToCategory.ContainsKey(ceParams.CADParameter.Name))
                {
                    // This lookup is not inside a try, so a built-in property missing from its set
                    // throws out of the whole method.
                    propToChange = properties[PropertyNameToCategory[ceParams.CADParameter.Name]][ceParams.CADParameter.Name];

                    // Check if this is a physical property (Mass, Density, Area, Volume) that needs numeric comparison
                    // These properties have different numerical representations in AEC vs Inventor.
                    // We use precision comparison to detect actual changes while ignoring floating-point rounding errors
                    bool isDifferent = false;
                    if (IsPhysicalProperty(propToChange) && propToChange.Value is double propValue)
                    {
                        // For physical properties, use precision-based numeric comparison
                        // Handle conversion based on rawValue type:
                        // - If rawValue is double: direct conversion
                        // - If rawValue is numeric string: parse then compare (handles "123.456" vs 123.456)
                        // - If rawValue is non-numeric string: values differ
                        double convertedRawValue = 0.0;
                        bool conversionSuccess = false;
                        
                        // A null RawValue counts as a change, so the current property value is
                        // written.
                        if (ceParams.RawValue is null)
                        {
                            isDifferent = true;
                            conversionSuccess = false;
                        }
                        else if (ceParams.RawValue is double doubleValue)
                        {
                            // Direct double conversion - most precise
                            convertedRawValue = doubleValue;
                            conversionSuccess = true;
                        }
                        else if (ceParams.RawValue is string stringValue)
                        {
                            // Handle string values: try parsing as double
                            if (double.TryParse(stringValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedValue))
                            {
                                // Successfully parsed as numeric string - treat as double for precision comparison
                                // This handles cases where Inventor stores values as strings but they're actually numeric
                                convertedRawValue = parsedValue;
                                conversionSuccess = true;
                            }
                            else
                            {
                                // String cannot be converted to double - values are different
                                isDifferent = true;
                                conversionSuccess = false;
                            }
                        }
                        else
                        {
                            // For other types, try to convert to double
                            try
                            {
                                convertedRawValue = Convert.ToDouble(ceParams.RawValue);
                                conversionSuccess = true;
                            }
                            catch
                            {
                                isDifferent = true;
                                conversionSuccess = false;
                            }
                        }
                        
                        // Mass is compared in document units because RawValue holds the converted
                        // value GetPropertyValue produced. A RawValue of 1.5 against a stored 1500
                        // g in a kilogram document gives |1.5 - 1.5| = 0, so no change.
                        if (conversionSuccess)
                        {
                            // Use precision comparison for physical properties
                            double comparedPropValue = IsMassProperty(propToChange) ? GetMassPropertyValueInDocumentUnits(propToChange, propValue) : propValue;
                            isDifferent = Math.Abs(comparedPropValue - convertedRawValue) > PropertyComparisonTolerance;
                        }
                    }
                    else
                    {
                        // For non-physical properties, use standard Equals comparison
                        if (ceParams.RawValue is null)
                        {
                            // When both are null, the value counts as unchanged.
                            isDifferent = propToChange.Value is not null;
                        }
                        else
                        {
                            // The comparison uses GetPropertyValue's conversion, so Design Status
                            // is compared by member name, the same form that was stored.
                            isDifferent = !Equals(GetPropertyValue(propToChange), ceParams.RawValue);
                        }
                    }

                    if (isDifferent)
                    {
                        // The converted value is stored, keeping RawValue in the form the
                        // comparisons above expect on the next call.
                        object value = GetPropertyValue(propToChange);
                        if (ceParams.Id.Equals(typeNameID, StringComparison.OrdinalIgnoreCase))
                        {
                            ceParams.RawValue = UpdateUtils.GetValidatedStringOrDefaultValue(value, DefaultFamilyTypeName);
                        }
                        else
                        {
                            ceParams.RawValue = value;
                        }

                        result = true;
                    }
                }
                else
                {
                    // An absent user-defined property makes the indexer throw, and the catch
                    // treats that as deletion.
                    try
                    {
                        // Check if this is a user-defined parameter
                        propToChange = properties[Resources.PROPERTY_SET_Inventor_User_Defined_Properties][ceParams.CADParameter.Name];
                    }
                    catch
                    {
                        // Check if this is a user-defined parameter
                        if (ceParams.UserDefined)
                        {
                            customParamsToDelete.Add(ceParams);
                        }
                        else
                        {
                            // Built-in links whose user-defined property is gone are reset to
                            // their default data instead of being queued for deletion.
                            CeRevitParameter defaultBuiltInParam = RevitBuiltInUtils.GetBuiltInParameterById(ceParams.BuiltInParameterId) as CeRevitParameter;
                            ceParams.SetSpecificData(defaultBuiltInParam);
                        }

                        result = true;
                        // Skips the comparison below, because propToChange was never set.
                        continue;
                    }

                    // Handle user-defined properties (Inventor property sets)
                    // For user-defined physical properties (unlikely but possible), use precision comparison
                    bool isDifferent = false;
                    // Unlike the built-in branch, this branch does no mass unit conversion and
                    // uses PhysicalPropertyTolerance.
                    if (IsPhysicalProperty(propToChange) && propToChange.Value is double propValue)
                    {
                        // Use precision-based numeric comparison for physical properties
                        // Handle conversion based on rawValue type
                        if (ceParams.RawValue is null)
                        {
                            // If propValue is not null but rawValue is null, they're different
                            isDifferent = true;
                        }
                        else if (ceParams.RawValue is double doubleRawValue)
                        {
                            // Direct double comparison with precision tolerance
                            isDifferent = Math.Abs(propValue - doubleRawValue) > PhysicalPropertyTolerance;
                        }
                        else if (ceParams.RawValue is string stringRawValue)
                        {
                            // Parse string as double if possible
                            if (double.TryParse(stringRawValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsedValue))
                            {
                                isDifferent = Math.Abs(propValue - parsedValue) > PhysicalPropertyTolerance;
                            }
                            else
                            {
                                // Non-numeric string - values are different
                                isDifferent = true;
                            }
                        }
                        else
                        {
                            // For other types, compare after converting to the raw value type
                            try
                            {
                                // Try to convert the RawValue type to match propToChange.Value type for comparison
                                var rawType = ceParams.RawValue.GetType();
                                // Converts the property value to RawValue's type: a property
                                // holding 12.0 against an int RawValue of 12 converts to 12 and
                                // compares equal.
                                var convertedRawValue = Convert.ChangeType(propToChange.Value, rawType);
                                isDifferent = !(convertedRawValue?.Equals(ceParams.RawValue) ?? false);
                            }
                            catch
                            {
                                // If type conversion or comparison fails, values are different
                                isDifferent = true;
                            }
                        }
                    }
                    else
                    {
                        // For non-physical properties, use standard Equals comparison
                        if (ceParams.RawValue is null)
                        {
                            isDifferent = propToChange.Value is not null;
                        }
                        else
                        {
                            try
                            {
                                var rawType = ceParams.RawValue.GetType();
                                // A RawValue of "12" against a property value of int 12 converts
                                // to "12" and is unchanged. A value that cannot be converted falls
                                // back to a plain Equals, which is false across different types.
                                var convertedRawValue = Convert.ChangeType(propToChange.Value, rawType);
                                isDifferent = !(convertedRawValue?.Equals(ceParams.RawValue) ?? false);
                            }
                            catch
                            {
                                isDifferent = !propToChange.Value.Equals(ceParams.RawValue);
                            }
                        }
                    }

                    if (isDifferent)
                    {
                        // User-defined values are stored as read, with no GetPropertyValue
                        // conversion and no type-name validation.
                        ceParams.RawValue = propToChange.Value;
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Applies the formula dialog's choice to the CeRevitParameter passed as result. Anything
        /// other than exactly one selected item is a cancel: an analytics event records the
        /// previous link and nothing changes. A selected Inventor parameter is linked as a
        /// CADParameter and its value converted through ConvertInventorParameterForRevit. A
        /// selected property is linked as a UserDefinedParameter and read with GetPropertyValue.
        /// Exceptions inside the try are swallowed.
        /// </summary>
        public static void FormulaDialogResult(object selection, object result)
        {
            var analyticsManager = MID.AddIn.Common.Analytics.AnalyticsManager.Instance();
            var ceParameter = result as CeRevitParameter;

            // Captured before any change, so the analytics events report whether a link existed
            // before this dialog.
            bool wasParameterAssigned = !string.IsNullOrEmpty(ceParameter.CADParameter?.Name);
            IList selectedItems = selection as IList;
            try
            {
                if (selectedItems == null || selectedItems.Count != 1)
                {
                    analyticsManager?.BuildEvent(Analytics.AnalyticsEvents.FamilyTypeFormulaCancel)
                        .WithProperty("fromFormula", wasParameterAssigned ? ceParameter.CADParameter?.Name : null)
                        .WithProperty("formulaDefined", wasParameterAssigned);
                    return;
                }
                // The item is tried as a parameter item and then as a property item; dynamic
                // dispatch reads Parameter from whichever type matched.
                dynamic selectedItem = selectedItems[0] as FormulaDialogParameterItem;
                if (selectedItem == null)
                {
                    selectedItem = selectedItems[0] as FormulaDialogPropertyItem;
                }

                if (selectedItem != null)
                {
                    var newCadParameter = new CeInventorParameter
                    {
                        ParameterType = selectedItem.Parameter is InventorAPI.Parameter ? ParameterType.CADParameter : ParameterType.UserDefinedParameter
                    };
                    newCadParameter.Name = selectedItem.Parameter.Name;
                    // The runtime type of selectedItem.Parameter decides both the link type set
                    // above and the value source here.
                    object res = selectedItem.Parameter is InventorAPI.Parameter
                        ? ConvertInventorParameterForRevit(selectedItem.Parameter, result as CeRevitParameter)
                        : GetPropertyValue(selectedItem.Parameter);

                    // Analytics for family type name parameter
                    if (ceParameter.Id.Equals(typeNameID, StringComparison.OrdinalIgnoreCase))
                    {
                        // Each analytics call has its own empty catch, so a failure there does not
                        // stop the RawValue update between them.
                        try
                        {
                            analyticsManager?.BuildEvent(Analytics.AnalyticsEvents.FamilyTypeNameTextEdit)
                                .WithProperty("fromValue", ceParameter?.RawValue)
                                .WithProperty("toValue", res);
                        }
                        catch { }
                        ceParameter.RawValue = UpdateUtils.GetValidatedStringOrDefaultValue(res, DefaultFamilyTypeName);
                        try
                        {
                            analyticsManager?.BuildEvent(Analytics.AnalyticsEvents.FamilyTypeFormulaConfirm)
                                .WithProperty("fromFormula", wasParameterAssigned ? ceParameter.CADParameter?.Name : null)
                                .WithProperty("toFormula", newCadParameter.Name)
                                .WithProperty("formulaDefined", wasParameterAssigned);
                        }
                        catch { }
                    }
                    else
                    {
                        ceParameter.RawValue = res;
                    }

                    // The link is replaced last, so if the value conversion throws, the parameter
                    // keeps its old link and value.
                    ceParameter.CADParameter = newCadParameter;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns Inventor's main frame window handle, cast from the application's MainFrameHWND
        /// value.
        /// </summary>
        public static IntPtr GetMainWindow()
        {
            return (IntPtr)((InventorAPI.Application)CeAddInGlobals.Application).MainFrameHWND;
        }

        /// <summary>
        /// Returns the UnitsOfMeasure of the active document when it is a part or assembly, and
        /// null otherwise, in which case ConvertSystemToCm and ConvertCmToSystem throw on their
        /// next member access.
        /// </summary>
        public static InventorAPI.UnitsOfMeasure GetUnitsOfMeasure()
        {
            var partDoc = CeAddInGlobals.ActiveDocument as InventorAPI.PartDocument;
            var assemblyDoc = CeAddInGlobals.ActiveDocument as InventorAPI.AssemblyDocument;
            InventorAPI.UnitsOfMeasure unitsOfMeasure = null;
            if (partDoc != null)
            {
                unitsOfMeasure = partDoc?.UnitsOfMeasure;
            }
            else if (assemblyDoc != null)
            {
                unitsOfMeasure = assemblyDoc?.UnitsOfMeasure;
            }

            return unitsOfMeasure;
        }
        /// <summary>
        /// Converts a length from the active document's length units to centimeters; with the
        /// document in millimeters, 804 becomes 80.4.
        /// </summary>
        public static double ConvertSystemToCm(double length)
        {
            var unitsOfMeasure = GetUnitsOfMeasure();
            var result = unitsOfMeasure.ConvertUnits(length, unitsOfMeasure.LengthUnits, InventorAPI.UnitsTypeEnum.kCentimeterLengthUnits);
            return result;
        }

        /// <summary>
        /// Inverse of ConvertSystemToCm: with the document in inches, 2.54 cm becomes 1.
        /// </summary>
        public static double ConvertCmToSystem(double length)
        {
            var unitsOfMeasure = GetUnitsOfMeasure();
            var result = unitsOfMeasure.ConvertUnits(length, InventorAPI.UnitsTypeEnum.kCentimeterLengthUnits, unitsOfMeasure.LengthUnits);
            return result;
        }

        /// <summary>
        /// Returns the parameter's value in its own display units and, when possible, points
        /// revitParam.Value.Unit at the matching Revit unit so that the number and the unit agree.
        /// The unit switches only when the mapped Revit unit is non-null, the unit engine reports
        /// it convertible from the current unit, and it differs from the current unit. The unit
        /// string is resolved against the active document, not the parameter's own document.
        /// </summary>
        private static double SyncInventorParameterUnitsToRevit(InventorAPI.Parameter parameter, CeRevitParameter revitParam)
        {
            // Get base value from inventor document settings
            dynamic value = GetParameterValue(parameter);
            string parameterUnits = parameter.Units;

            var unitsOfMeasure = GetUnitsOfMeasure();

            try
            {
                // For a parameter shown in mm whose Revit unit is a different length unit the
                // engine accepts as convertible, the unit becomes the Revit id for mm, and the
                // returned number stays the mm value.
                string revitUnit = UnitUtils.GetRevitUnitTypeId(unitsOfMeasure.GetTypeFromString(parameterUnits));
                if (revitUnit != null && RevitBuiltInUtils.UnitEngine.AreUnitsConvertible(revitParam.Value.Unit, revitUnit) && !revitParam.Value.Unit.Equals(revitUnit))
                {
                    revitParam.Value.Unit = revitUnit;
                }
            }
            catch
            {
                // If we cannot convert between the units, use the units that are configured in Revit.
            }

            return value;
        }

        /// <summary>
        /// Converts the inventor parameter for Revit,
        /// if it is a parameter for creating a AEC type.
        /// </summary>
        /// <param name="invParameter">The inventor parameter.</param>
        /// <param name="revParam">The Revit parameter.</param>
        /// <returns>Value which will be set to Revit Parameter.</returns>
        public static dynamic ConvertInventorParameterForRevit(InventorAPI.Parameter invParameter, CeRevitParameter revParam)
        {
            // Without a SpecId, or for Revit value types other than Number and Angle, the display
            // value is returned and the Revit unit is left alone. Number and Angle go through
            // SyncInventorParameterUnitsToRevit, which reads the value again and may change the
            // Revit unit.
            object value = GetParameterValue(invParameter);
            if (string.IsNullOrWhiteSpace(revParam.SpecId))
            {
                return value;
            }

            if (revParam.Value != null)
            {
                if (revParam.Value.Type == ParameterDataType.Number || revParam.Value.Type == ParameterDataType.Angle)
                {
                    return SyncInventorParameterUnitsToRevit(invParameter, revParam);
                }
            }

            return value;
        }

        /// <summary>
        /// Extracts a numeric length value from a value that may be a string with an optional unit.
        /// If value is a string like "80.4 cm", removes the unit and uses 80.4.
        /// The number is then converted from document length units to centimeters.
        /// </summary>
        /// <param name="value">Input value (may be string with unit or numeric).</param>
        /// <returns>Numeric length value in centimeters.</returns>
        public static dynamic GetLengthUnitFromValue(dynamic value)
        {
            // Strings are split on single spaces, and the first token that parses with the
            // invariant culture becomes the number; tokens ending in the current culture's
            // currency decimal separator are skipped. "80.4 cm" gives 80.4, which
            // ConvertSystemToCm turns into 8.04 for a document in millimeters. Input that is not a
            // string goes straight to the conversion.
            dynamic result = value;
            if (result is string)
            {
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                NumberFormatInfo numberFormatInfo = currentCulture.NumberFormat;
                string currencyDecimalSeparator = numberFormatInfo.CurrencyDecimalSeparator;

                dynamic splitResult = result.Split(' ');
                foreach (dynamic item in splitResult)
                {
                    string currentValue = (string)item;
                    // NumberStyles.Any with the invariant culture accepts signs and thousands
                    // separators, so "1,000" parses as 1000.
                    if (!currentValue.EndsWith(currencyDecimalSeparator) && double.TryParse(currentValue, NumberStyles.Any, CultureInfo.InvariantCulture, out var changedValue))
                    {
                        result = changedValue;
                        break;
                    }
                }
            }

            result = ConvertSystemToCm(Convert.ToDouble(result));
            return result;
        }

        /// <summary>
        /// Whether this command is a on the trace list.
        /// </summary>
        /// <param name="commandName">Name of the command to test/</param>
        /// <returns>Indicate whether the command is trace-able.</returns>
        public static bool IsCommandTraced(string commandName)
        {
            // Matches the command name against four connector request display names and the
            // remove-from-subcategory item; each comparison is ordinal and case-sensitive.
            return string.Equals(commandName, Resources.AddConnectorRequestDisplay) ||
                   string.Equals(commandName, Resources.DeleteConnectorRequestDisplay) ||
                   string.Equals(commandName, Resources.EditConnectorRequestDisplay) ||
                   string.Equals(commandName, Resources.SuppressConnectorRequestDisplay) ||
                   string.Equals(commandName, Resources.IDS_CONTEXTUAL_Remove_Item_From_SubCategory, StringComparison.Ordinal);
        }

        /// <summary>
        /// Find and replace a theme.
        /// </summary>
        /// <param name="dictionaries">Dictionaries collection.</param>
        /// <param name="themeSource">Theme source.</param>
        public static void ChangeTheme(Collection<ResourceDictionary> dictionaries, Uri themeSource)
        {
            // Walks the dictionaries depth first. Every dictionary whose Source contains
            // Theme.xaml is pointed at themeSource, and each dictionary's merged dictionaries are
            // then visited. An empty collection ends the recursion.
            if (dictionaries.Count == 0)
            {
                return;
            }

            foreach (var dictionary in dictionaries)
            {
                if (dictionary.Source.OriginalString.Contains(ThemeXamlFileName))
                {
                    dictionary.Source = themeSource;
                }

                ChangeTheme(dictionary.MergedDictionaries, themeSource);
            }
        }

        /// <summary>
        /// Determines if the Inventor Document is in primary model state.
        /// </summary>
        /// <returns>bool</returns>
        public static bool DocumentInPrimaryState()
        {
            // If no active document, we are in primary state.
            dynamic doc = API.APIGlobals.GetActiveDocument();

            // Only parts and assemblies can report a non-primary state; no document, or any other
            // document type, counts as primary.
            if (null == doc)
            {
                return true;
            }
            if (doc is InventorAPI.PartDocument)
            {
                InventorAPI.PartDocument partDoc = doc as InventorAPI.PartDocument;
                return partDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType;
            }

            if (doc is InventorAPI.AssemblyDocument)
            {
                InventorAPI.AssemblyDocument assemblyDoc = doc as InventorAPI.AssemblyDocument;
                return assemblyDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType;
            }

            return true;
        }

        public static void UpdateRibbonButtonsState()
        {
            // Sets command availability from the active document's model state. The primary state
            // enables commands through CeCommandsManager, and any other state disables the
            // model-state-restricted set. For parts and assemblies, the per-command refresh calls
            // then run, so their settings are written after the bulk change.
            dynamic doc = API.APIGlobals.GetActiveDocument();

            if (doc is InventorAPI.PartDocument)
            {
                InventorAPI.PartDocument partDoc = doc as InventorAPI.PartDocument;

                if (partDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    CeCommandsManager.Instance.EnableCommands(true, false);
                }
                else
                {
                    CeCommandsManager.Instance.EnableModelStateRestrictedCommands(false);
                }
            }
            else if (doc is InventorAPI.AssemblyDocument)
            {
                InventorAPI.AssemblyDocument assemblyDoc = doc as InventorAPI.AssemblyDocument;
                if (assemblyDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    CeCommandsManager.Instance.EnableCommands(true, false);
                }
                else
                {
                    CeCommandsManager.Instance.EnableModelStateRestrictedCommands(false);
                }
            }

            if (doc is InventorAPI.PartDocument || doc is InventorAPI.AssemblyDocument)
            {
                UpdateBCDExportCommandEnableState();
                UpdateVoidBodyCommandEnableState();
                UpdateRFAExportCommandEnableState();
                UpdatePlacementPlaneCommandEnableState();
                UpdatePlacementPlaneNodeVisibilityState();
            }
        }

        /// <summary>
        /// The RFA export command is enabled every time this refresh runs.
        /// </summary>
        public static void UpdateRFAExportCommandEnableState()
        {
            CeUIManager.Instance[CeModelerConstants.BIMExportRFACommand].Enabled = true;
        }

        /// <summary>
        /// Enabled only for a part or assembly, and only when the add-in's BCDExportEnabled flag is
        /// set.
        /// </summary>
        public static void UpdateBCDExportCommandEnableState()
        {
            dynamic doc = API.APIGlobals.GetActiveDocument();
            InventorAPI.AssemblyDocument assemblyDoc = doc as InventorAPI.AssemblyDocument;
            InventorAPI.PartDocument partDoc = doc as InventorAPI.PartDocument;
            CeUIManager.Instance[CeModelerConstants.BIMExportBCDCommand].Enabled = (assemblyDoc != null || partDoc != null) && StandardAddInServer.Instance.BCDExportEnabled;
        }

        /// <summary>
        /// Sets the void body command from the document type and the VoidBodyEnabled flag, skipping
        /// this if the UI manager has no such command. It then refreshes void body node visibility
        /// in the active document's browser; a null UI manager or browser skips that refresh.
        /// </summary>
        public static void UpdateVoidBodyCommandEnableState()
        {
            dynamic doc = API.APIGlobals.GetActiveDocument();
            InventorAPI.AssemblyDocument assemblyDoc = doc as InventorAPI.AssemblyDocument;
            InventorAPI.PartDocument partDoc = doc as InventorAPI.PartDocument;
            dynamic command = CeUIManager.Instance[CeModelerConstants.BIMVoidBodyCommand];
            if (null != command)
            {
                command.Enabled = (assemblyDoc != null || partDoc != null) && StandardAddInServer.Instance.VoidBodyEnabled;
            }

            var activeDocUIManager = CeDocumentManager.Instance.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);
            activeDocUIManager?.Browser?.UpdateVoidBodyNodeVisibilityStatus();
        }

        /// <summary>
        /// Refreshes the void body node status in the active document's browser, and does nothing
        /// when there is no UI manager or browser.
        /// </summary>
        public static void UpdateVoidBodyNodeStatus()
        {
            var activeDocUIManager = CeDocumentManager.Instance.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);
            activeDocUIManager?.Browser?.UpdateVoidBodyNodeStatus();
        }
        /// <summary>
        /// Decides the placement plane command state in priority order. It is enabled when the
        /// document has no transformation manager, disabled when any transformation element is
        /// StandardParameters, and otherwise enabled only in the primary model state. Documents
        /// other than parts and assemblies that reach the last step keep the command's current
        /// state.
        /// </summary>
        public static void UpdatePlacementPlaneCommandEnableState()
        {
            var doc = API.APIGlobals.GetActiveDocument();
            var transformationMgr = CeDocumentManager.Instance[doc].TransformationManager;
            if (transformationMgr == null)
            {
                CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = true;
                return;
            }
            if (transformationMgr.Elements.Values.Any(x => x.ElementType == TransformationElementType.StandardParameters))
            {
                CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = false;
                return;
            }
            InventorAPI.PartDocument partDoc = doc as InventorAPI.PartDocument;
            InventorAPI.AssemblyDocument assemblyDoc = doc as InventorAPI.AssemblyDocument;
            if (partDoc != null)
            {
                if (partDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = true;
                    return;
                }
                CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = false;
            }
            else if (assemblyDoc != null)
            {
                if (assemblyDoc.ComponentDefinition.ModelStates.ActiveModelState.ModelStateType == InventorAPI.ModelStateTypeEnum.kPrimaryModelStateType)
                {
                    CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = true;
                    return;
                }
                CeUIManager.Instance[CeModelerConstants.BIMPlacementPlaneCommand].Enabled = false;
            }
        }
        /// <summary>
        /// Refreshes placement plane node visibility in the active document's browser; a missing UI
        /// manager or browser makes this do nothing.
        /// </summary>
        public static void UpdatePlacementPlaneNodeVisibilityState()
        {
            var activeDocUIManager = CeDocumentManager.Instance.GetDocumentUIManager(CeAddInGlobals.ActiveDocument);
            activeDocUIManager?.Browser?.UpdatePlacementPlaneNodeVisibilityStatus();
        }
        /// <summary>
        /// Gets the file version of a DLL located next to the executing assembly.
        /// </summary>
        /// <param name="dllName">name of the dll</param>
        /// <returns>The file version, or null if the DLL is not found.</returns>
        public static string GetDllVersion(string dllName)
        {
            // Get the current executable path
            string exeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The DLL is looked up only in the folder of the assembly that contains this code, not
            // on any search path.
            string fullDllPath = Path.Combine(exeDirectory, dllName);

            if (!File.Exists(fullDllPath))
            {
                return null;
            }

            // Get the version of the DLL
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(fullDllPath);
            // FileVersion is the version string from the file's version resource and is null when
            // the file has none.
            return versionInfo.FileVersion;
        }
    }
}
