/*
 * Loads five sets of Revit MEP connector parameter behavior from JSON resources embedded in the
 * assembly, once, inside a lazily created singleton. The pipe, duct and electrical resources each
 * become one CeRevitConnectorBehavior parsed from the whole JSON object. The conduit and cable
 * tray resources instead list parameters. Each entry's TypeID is resolved against the built-in
 * parameters in RevitDataManager, the match is copied, and family data and default behavior from
 * the same entry are added to it. RevitBuiltInUtils reads these sets through the properties, which
 * return DeepCopy results or new lists of them.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal.ConnectorBehavior;
using Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
    internal class RevitMEPConnectorManager
    {
        private static RevitMEPConnectorManager instance = null;
        /// <summary>
        /// Format pattern for embedded resource names; with the pipe file it gives
        /// "Autodesk.BIMContent.Inventor.API.Resources.RevitPipeConnectorsParameterBehavior.json".
        /// </summary>
        private readonly string resPath = "Autodesk.BIMContent.Inventor.API.Resources.{0}";
        private readonly string resRevitPipeConnectorBehaviorJsonFile = "RevitPipeConnectorsParameterBehavior.json";
        private readonly string resRevitDuctConnectorBehaviorJsonFile = "RevitDuctConnectorsParameterBehavior.json";
        private readonly string resRevitCondutConnectorBehaviorJsonFile = "RevitConduitConnectorsParameterBehavior.json";
        private readonly string resRevitElectricalConnectorBehaviorJsonFile = "RevitElectricalConnectorsParameterBehavior.json";
        private readonly string resRevitCableTrayConnectorBehaviorJsonFile = "RevitCableTrayConnectorsParameterBehavior.json";
        private static RevitDataManager instanceRDM = null;

        private readonly CeRevitConnectorBehavior pipeConnectorBehavior;
        private readonly CeRevitConnectorBehavior electricalConnectorBehavior;
        private readonly CeRevitConnectorBehavior ductConnectorBehavior;
        private readonly List<CeRevitParameter> conduitConnectorBehavior;
        private readonly List<CeRevitParameter> cableTrayConnectorBehavior;

        internal CeRevitConnectorBehavior PipeConnectorBehavior
        {
            get
            {
                // Callers receive the DeepCopy result, not the field itself; the cached behavior
                // is built once in the constructor and never reassigned.
                return pipeConnectorBehavior.DeepCopy();
            }
        }

        internal CeRevitConnectorBehavior ElectricalConnectorBehavior
        {
            get
            {
                return electricalConnectorBehavior.DeepCopy();
            }
        }

        internal CeRevitConnectorBehavior DuctConnectorBehavior
        {
            get
            {
                return ductConnectorBehavior.DeepCopy();
            }
        }

        internal List<CeRevitParameter> ConduitConnectorBehavior
        {
            get
            {
                // A new list is built on every access and filled with the DeepCopy of each stored
                // parameter, in load order.
                var conduitList = new List<CeRevitParameter>();

                foreach (var parameter in conduitConnectorBehavior)
                    conduitList.Add(parameter.DeepCopy());

                return conduitList;
            }
        }

        internal List<CeRevitParameter> CableTrayConnectorBehavior
        {
            get
            {
                List<CeRevitParameter> ret = new List<CeRevitParameter>();

                foreach (var parameter in cableTrayConnectorBehavior)
                    ret.Add(parameter.DeepCopy());

                return ret;
            }
        }

        internal static RevitMEPConnectorManager GetInstance()
        {
            // Fast path that skips the lock once the instance exists.
            if (instance != null)
                return instance;

            lock (threadLock)
            {
                // Checked again inside the lock so that a caller who waited while another thread
                // constructed the instance reuses it instead of loading the resources a second
                // time. If the constructor throws, instance stays null and the next call tries
                // again.
                if (instance == null)
                {
                    // The data manager is fetched before construction; the constructor resolves
                    // its conduit and cable tray entries against the data manager's built-in
                    // parameters.
                    instanceRDM = RevitDataManager.GetInstance();
                    instance = new RevitMEPConnectorManager();
                }
            }
            return instance;
        }

        private RevitMEPConnectorManager()
        {
            CeRevitConnectorBehavior temp;

            using (Stream strmFile = Utils.GetResPath(string.Format(resPath, resRevitPipeConnectorBehaviorJsonFile)))
            {
                using (StreamReader strmRdr = new StreamReader(strmFile))
                {
                    // Each resource stream is read whole and parsed with JObject.Parse; malformed
                    // JSON makes the constructor throw, so no instance is stored.
                    JObject jObject = JObject.Parse(strmRdr.ReadToEnd());
                    temp = new CeRevitConnectorBehavior(jObject);
                }
            }
            pipeConnectorBehavior = temp;

            using (Stream strmFile = Utils.GetResPath(string.Format(resPath, resRevitDuctConnectorBehaviorJsonFile)))
            {
                using (StreamReader strmRdr = new StreamReader(strmFile))
                {
                    JObject jObject = JObject.Parse(strmRdr.ReadToEnd());
                    temp = new CeRevitConnectorBehavior(jObject);
                }
            }
            ductConnectorBehavior = temp;

            using (Stream strmFile = Utils.GetResPath(string.Format(resPath, resRevitElectricalConnectorBehaviorJsonFile)))
            {
                using (StreamReader strmRdr = new StreamReader(strmFile))
                {
                    JObject jObject = JObject.Parse(strmRdr.ReadToEnd());
                    temp = new CeRevitConnectorBehavior(jObject);
                }
            }
            electricalConnectorBehavior = temp;

            conduitConnectorBehavior = new List<CeRevitParameter>();

            using (Stream strmFile = Utils.GetResPath(string.Format(resPath, resRevitCondutConnectorBehaviorJsonFile)))
            {
                using (StreamReader strmRdr = new StreamReader(strmFile))
                {
                    JObject jObject = JObject.Parse(strmRdr.ReadToEnd());

                    // The resource must hold a top-level "parameters" array; each object in it is
                    // read twice, once as default values and once as family data.
                    foreach (JObject jObj in jObject["parameters"] as JArray)
                    {
                        var parameterDefaultValue = new CeRevitParameterDefaultValue(jObj);
                        // Starts from the built-in parameter whose Id equals the entry's TypeID
                        // and works on its DeepCopy result rather than the definition object held
                        // by RevitDataManager.
                        var parameter = (RevitBuiltInUtils.GetBuiltInParameterByTypeId(parameterDefaultValue.TypeID) as CeRevitParameter).DeepCopy();

                        // Family data is added first, then the behavior defaults are applied; the
                        // cable tray loop below repeats this order.
                        parameter.AddFamilyData(new CeRevitParameter(jObj));
                        parameter.SetBehaviorData(parameterDefaultValue);

                        conduitConnectorBehavior.Add(parameter);
                    }
                }
            }

            // CableTray
            cableTrayConnectorBehavior = new List<CeRevitParameter>();
            using (Stream strmFile = Utils.GetResPath(string.Format(resPath, resRevitCableTrayConnectorBehaviorJsonFile)))
            {
                using (StreamReader strmRdr = new StreamReader(strmFile))
                {
                    JObject jObject = JObject.Parse(strmRdr.ReadToEnd());

                    foreach (JObject jObj in jObject["parameters"] as JArray)
                    {
                        var parameterDefaultValue = new CeRevitParameterDefaultValue(jObj);
                        var parameter = (RevitBuiltInUtils.GetBuiltInParameterByTypeId(parameterDefaultValue.TypeID) as CeRevitParameter).DeepCopy();

                        parameter.AddFamilyData(new CeRevitParameter(jObj));
                        parameter.SetBehaviorData(parameterDefaultValue);
                        cableTrayConnectorBehavior.Add(parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Set by a static initializer, so the lock object exists before GetInstance first runs.
        /// </summary>
        private static object threadLock = new object();
    }
}
