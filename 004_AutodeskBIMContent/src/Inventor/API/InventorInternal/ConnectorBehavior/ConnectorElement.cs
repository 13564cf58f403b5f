/*
 * Holds the parameters shown for one enumeration value of a connector, plus optional rule engines
 * that switch their ReadOnly flags. Both come from JSON: a "parameters" array and an optional
 * "behaviorRule" array. At construction, the parameters that any rule can change are snapshotted.
 * Every read of Parameters restores their ReadOnly flags from that snapshot, then runs each rule
 * engine in order against the live list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Rule;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider;


namespace Autodesk.BIMContent.Inventor.API.InventorInternal.ConnectorBehavior
{
    class ConnectorElement
    {

        private readonly List<CeRevitParameter>  parameters;
        /// <summary>
        /// Snapshot, taken at construction, of the parameters named as changed variables by any
        /// rule engine; only their ReadOnly flag is used.
        /// </summary>
        private readonly List<CeRevitParameter>  devaultParameters;
        private readonly List<CeRuleEngine>  ruleEngines;
        
        public List<CeRevitParameter> Parameters 
        {
            get 
            {
                // Rules run on every read, so the flags follow values changed since the last read.
                ExecuteRules();
                return this.parameters; 
            }
        }

        /// <summary>
        /// Used by DeepCopy.
        /// </summary>
        private ConnectorElement()
        {
            this.parameters = new List<CeRevitParameter>();
            this.devaultParameters = new List<CeRevitParameter>();
            this.ruleEngines = new List<CeRuleEngine>();
        }
        public ConnectorElement(JToken jPCE)
        {
            if (jPCE == null)
            {
                throw new ArgumentNullException("Unsupported behavior");
            }

            var obCE = jPCE as JObject;

            this.parameters = new List<CeRevitParameter>();
            this.devaultParameters = new List<CeRevitParameter>();
            this.ruleEngines = new List<CeRuleEngine>();

            foreach (JObject obCP in obCE["parameters"])
            {
                var revitParameterData = new CeRevitParameterDefaultValue(obCP);
           
                // Each entry starts from a copy of the built-in parameter for its TypeID, then
                // takes family and behavior data from the same JSON object.
                var revitParameter = (RevitBuiltInUtils.GetBuiltInParameterByTypeId(revitParameterData.TypeID) as CeRevitParameter).DeepCopy();
                revitParameter.AddFamilyData(new CeRevitParameter(obCP));
                revitParameter.SetBehaviorData(revitParameterData);
                parameters.Add(revitParameter);
            }
      
            var jRuleEngine = obCE["behaviorRule"];

            // Without "behaviorRule" there are no rules and no snapshot, so Parameters returns the
            // list unchanged.
            if (jRuleEngine == null)
            {
                return;
            }

            foreach (var jRE in jRuleEngine)
            {
                    this.ruleEngines.Add(new CeRuleEngine(jRE));
            }
            // Runs only after both parameters and rule engines are loaded, since it needs both.
            PrepareDefaultData();
        }
        public ConnectorElement DeepCopy()
        {
            ConnectorElement cp = new ConnectorElement();
            // Rule engines and snapshot objects are shared with the copy; only the parameter list
            // is copied item by item.
            cp.ruleEngines.AddRange(ruleEngines);
            cp.devaultParameters.AddRange(devaultParameters);

            foreach (CeRevitParameter p in parameters)
            {
                cp.parameters.Add(p.DeepCopy());
            }

            return cp;
        }
        private void PrepareDefaultData()
        {
            HashSet<string> Ids = new HashSet<string>();
            
            foreach (CeRuleEngine ruleEngine in this.ruleEngines)
            {
                foreach (String ID in ruleEngine.getChangedVariablesTypedId())
                {
                    Ids.Add(ID);
                }
            }

            foreach (CeRevitParameter p in this.parameters) 
            {
                // Example: if a rule changes "B", only the parameter with Id "B" is copied, with
                // ReadOnly as loaded.
                if (Ids.Contains(p.Id))
                { 
                    devaultParameters.Add(p.DeepCopy());
                }
            }
        }

        private void SetDefaultValues() 
        {
            foreach (CeRevitParameter dParam in devaultParameters)
            {
                var targetParam = this.parameters.FirstOrDefault(item => item.Id == dParam.Id);

                if (targetParam != null)
                {
                    // Only ReadOnly is restored; values stay as set.
                    targetParam.ReadOnly = dParam.ReadOnly; 
                }
            }
        }

        private void ExecuteRules()
        {
            // Resetting first means that once a rule stops matching, its target falls back to its
            // loaded flag; when several engines target one parameter, the last matching one wins.
            SetDefaultValues();

            foreach (CeRuleEngine myRuleEngine in this.ruleEngines)
            {
                myRuleEngine.Execute(this.parameters);
            }
        }
    }
}
