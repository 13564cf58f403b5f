/*
 * Loads a fixed set of embedded JSON resources once into an in-memory catalogue and hands it out
 * through one lazily created shared instance. The private constructor first reads the enum
 * resource into six lists: groups, parameters, categories, disciplines, units and specs. It then
 * merges linked family data into matching parameters, builds the behavior template against the
 * loaded categories, deserializes the door and window thermal coefficients, and registers each
 * matching units schema with a UnitsEngine. The order matters because later steps look up data
 * filled by earlier ones. Callers reach everything through GetInstance and the read-only
 * properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.BIMContent.API.Common.Inventor;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ForgeUnitsCLR;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider
{
    // Singleton + Factory (second singleton, since RevitDataManager can be use only from this class for initialization
    // and RevitDataProvider forces using RevitDataManager indirectly)
    internal class RevitDataManager
    {
        #region Variables And Constants

        // Singleton thread lock variable
        static private readonly object threadLock = new object();

        #endregion

        #region Properties

        // Paths
        private readonly string resPath = "Autodesk.BIMContent.Inventor.API.Resources.{0}";
        /// <summary>
        /// Each name is substituted into resPath to form a manifest resource name, so the JSON must
        /// be embedded under exactly that namespace path.
        /// </summary>
        private readonly string resBuiltInEnumsJsonFile = "RevitBuiltInEnums.json";
        private readonly string resRevitFamilyTemplatesJsonFileTMP = "RevitFamilyTemplates.json";
        private readonly string resFamilyParametersDataJsonFile = "RevitLinkedFamilyParameters.json";
        private readonly string resThermalParametersDoorsJsonFile = "RevitThermalParametersCoefficientForDoorsCategory.json";
        private readonly string resThermalParametersWindowsJsonFile = "RevitThermalParametersCoefficientForWindowsCategory.json";

        // Built-in data (Bims stored data)
        private readonly IList<CeRevitGroup> allBuiltInGroups = new List<CeRevitGroup>();
        /// <summary>
        /// These lists are filled only inside the constructor; the properties below hand them out
        /// typed as IEnumerable, so callers see no Add through that type.
        /// </summary>
        private readonly IList<CeRevitParameter> allBuiltInParameters = new List<CeRevitParameter>();
        private readonly IList<CeRevitCategory> allBuiltInCategories = new List<CeRevitCategory>();
        private readonly IList<CeRevitDiscipline> allBuiltInDisciplines = new List<CeRevitDiscipline>();
        private readonly IList<CeRevitUnit> allBuiltInUnits = new List<CeRevitUnit>();
        private readonly IList<CeRevitSpec> allBuiltInSpec = new List<CeRevitSpec>();
        /// <summary>
        /// The constructor replaces these initial empty lists with freshly deserialized ones, and
        /// it does so before the instance is published.
        /// </summary>
        private readonly IList<CeRevitThermalParameters> thermalCoefficientsForDoors = new List<CeRevitThermalParameters>();
        private readonly IList<CeRevitThermalParameters> thermalCoefficientsForWindows = new List<CeRevitThermalParameters>();

        internal IEnumerable<CeRevitGroup> AllBuiltInGroups => allBuiltInGroups;
        internal IEnumerable<CeRevitParameter> AllBuiltInParameters => allBuiltInParameters;
        internal IEnumerable<CeRevitCategory> AllBuiltInCategories => allBuiltInCategories;
        internal IEnumerable<CeRevitDiscipline> AllBuiltInDisciplines => allBuiltInDisciplines;
        internal IEnumerable<CeRevitUnit> AllBuiltInUnits => allBuiltInUnits;
        internal IEnumerable<CeRevitSpec> AllBuiltInSpec => allBuiltInSpec;
        /// <summary>
        /// Unlike the other properties, this one exposes a single template object rather than a
        /// sequence.
        /// </summary>
        internal CeRevitBehaviorTemplate AllTemplatesWithBehavior => allTemplatesWithBehavior;
        internal IEnumerable<CeRevitThermalParameters> ThermalCoefficientsForDoors => thermalCoefficientsForDoors;
        internal IEnumerable<CeRevitThermalParameters> ThermalCoefficientsForWindows => thermalCoefficientsForWindows;

        /// <summary>
        /// Built from the first top-level property of the templates resource, and only after the
        /// categories have been loaded.
        /// </summary>
        private readonly CeRevitBehaviorTemplate allTemplatesWithBehavior;

        /// <summary>
        /// Substituted into resPath to form the name prefix used to pick units schema resources
        /// from the assembly manifest.
        /// </summary>
        private readonly string unitsFolders = "units";

        /// <summary>
        /// Stays null if creating the UnitsEngine throws, because the surrounding catch swallows
        /// that error.
        /// </summary>
        private readonly UnitsEngine _unitsEngine;

        internal UnitsEngine UnitsEngine => _unitsEngine;

        #endregion

        #region Methods

        // Not accessible constructor
        private RevitDataManager()
        {
            // RevitBuiltInEnums - groups, parameters, categories, disciplines, units and specs
            using (var stream = Utils.GetResPath(String.Format(resPath, resBuiltInEnumsJsonFile)))
            using (var reader = new StreamReader(stream))
            {
                // Each of the six keys read below must exist and hold an array of objects: the
                // as-cast yields null for a missing key, the foreach then throws, and construction
                // aborts.
                var enumData = JObject.Parse(reader.ReadToEnd());

                var groups = enumData["groups"] as JArray;
                foreach (JObject grp in groups)
                {
                    // Entries keep their resource order, so lookups that take the first match
                    // depend on this order.
                    allBuiltInGroups.Add(new CeRevitGroup(grp));
                }

                var parameters = enumData["parameters"] as JArray;
                foreach (JObject param in parameters)
                {
                    allBuiltInParameters.Add(new CeRevitParameter(param));
                }    
                
                var categories = enumData["categories"] as JArray;
                foreach (JObject cat in categories)
                {
                    allBuiltInCategories.Add(new CeRevitCategory(cat));
                }

                var disciplines = enumData["disciplines"] as JArray;
                foreach (JObject disc in disciplines)
                {
                    allBuiltInDisciplines.Add(new CeRevitDiscipline(disc));
                }

                var units = enumData["units"] as JArray;
                foreach (JObject unit in units)
                {
                    allBuiltInUnits.Add(new CeRevitUnit(unit));
                }

                var specs = enumData["specs"] as JArray;
                foreach (JObject spec in specs)
                {
                    allBuiltInSpec.Add(new CeRevitSpec(spec));
                }
            }

            // RevitLinkedFamilyParameters - family data added to the matching built-in parameters
            using (var stream = Utils.GetResPath(String.Format(resPath, resFamilyParametersDataJsonFile)))
            using (var reader = new StreamReader(stream))
            {
                // Entries under "uniqueParameters" are parsed as parameters only to carry family
                // data; they are never added to allBuiltInParameters themselves.
                var paramsData = JObject.Parse(reader.ReadToEnd());

                var parameters = paramsData["uniqueParameters"] as JArray;
                foreach (var tmpParam in parameters)
                {
                    var parameter = new CeRevitParameter((JObject)tmpParam);

                    // The lookup is a linear scan that takes the first parameter with the same id.
                    // An entry with no match is skipped by the null-conditional call. Two entries
                    // sharing an id both add their data to the same built-in parameter.
                    var builtInParameter = getBuiltInParameterById(parameter.BuiltInParameterId);
                    builtInParameter?.AddFamilyData(parameter);
                }
            }

            using (var stream = Utils.GetResPath(String.Format(resPath, resRevitFamilyTemplatesJsonFileTMP)))
            using (var reader = new StreamReader(stream))
            {
                var allTemplates = JObject.Parse(reader.ReadToEnd());
                // First is the first top-level property token of the parsed object; any later
                // top-level properties are ignored.
                allTemplatesWithBehavior = new CeRevitBehaviorTemplate(allTemplates.First);
                // This needs allBuiltInCategories to be complete, which is why the templates are
                // read after the enum resource.
                allTemplatesWithBehavior.PrepareAllCategories(allBuiltInCategories);
            }

            using (var stream = Utils.GetResPath(String.Format(resPath, resThermalParametersDoorsJsonFile)))
            using (var reader = new StreamReader(stream))
            {
                var jsonFromFile = reader.ReadToEnd();

                // Json.NET maps the whole top-level JSON array onto a new list in one call.
                thermalCoefficientsForDoors =
                    JsonConvert.DeserializeObject<List<CeRevitThermalParameters>>(jsonFromFile);
            }

            using (var stream = Utils.GetResPath(String.Format(resPath, resThermalParametersWindowsJsonFile)))
            using (var reader = new StreamReader(stream))
            {
                var jsonFromFile = reader.ReadToEnd();

                thermalCoefficientsForWindows =
                    JsonConvert.DeserializeObject<List<CeRevitThermalParameters>>(jsonFromFile);
            }


            // This outer try keeps a failing units engine from aborting construction, so the rest
            // of the catalogue still loads and the instance remains usable.
            try
            {
                //searching for all unit schema resources in the current Assembly
                var assembly = Assembly.GetExecutingAssembly();

                _unitsEngine = new UnitsEngine();
                // A resource is picked only when its name starts with the formatted units prefix
                // and ends with ".json".
                foreach (var resourceName in assembly.GetManifestResourceNames().Where(resName => resName.StartsWith(string.Format(resPath, unitsFolders)) && resName.EndsWith(".json")))
                {
                    // This inner try skips a schema that fails to read or register and moves on to
                    // the next resource.
                    try
                    {
                        using (var stream = Utils.GetResPath(resourceName))
                        using (var reader = new StreamReader(stream))
                        {
                            var jsonData = reader.ReadToEnd();
                            _unitsEngine.registerSchema(jsonData);
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
                // Called once, after all matching schemas have been registered; if it throws, the
                // outer catch swallows the error.
                _unitsEngine.resolveSchemas();
            }
            catch
            {
                // ignored
            }
        }

        #endregion

        #region Instance

        /// <summary>
        /// Assigned only inside the lock in GetInstance.
        /// </summary>
        static private RevitDataManager instance;

        /// <summary>
        /// A non-null instance is returned without locking. Otherwise the lock plus the ?? check
        /// ensures that racing threads run the constructor only once. If the constructor throws,
        /// instance stays null and the next call tries again.
        /// </summary>
        internal static RevitDataManager GetInstance() // static access to singleton instance
        {
            if (instance != null)
            {
                return instance;
            }
            else
            {
                lock (threadLock)
                {
                    instance = instance ?? new RevitDataManager();
                }
            }
            return instance;
        }

        #endregion

        /// <summary>
        /// Scans in list order and returns the first parameter whose BuiltInParameterId equals the
        /// argument, or null when none matches.
        /// </summary>
        private CeRevitParameter getBuiltInParameterById(long parameterId)
        {
            foreach (var param in allBuiltInParameters)
            {
                if (param.BuiltInParameterId == parameterId)
                {
                    return param;
                }
            }
            return null;
        }
    }
}
