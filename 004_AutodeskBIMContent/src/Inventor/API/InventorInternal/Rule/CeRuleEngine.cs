/*
 * Evaluates one conditional rule over a connector element's parameters. The JSON gives a "Rules"
 * list of conditions, each a parameter with an expected value, and a "ChangedVariables" list of
 * targets, each tagged with a RuleChanged kind. Execute fires only when every condition matches a
 * parameter by Id and RawValue. It then copies the ReadOnly flag from each ChangedValue target
 * onto the live parameter with the same Id. Condition Ids are unique, and a target whose Id is
 * also a condition is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Autodesk.BIMContent.Inventor.API.InventorInternal.RevitDataProvider;
using Newtonsoft.Json.Linq;
using Autodesk.BIMContent.BCD.Model;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.Rule
{
    class CeRuleEngine
    {
        /// <summary>
        /// Conditions; AddRule keeps their Ids unique.
        /// </summary>
        private readonly List<CeRevitParameter> rules = new List<CeRevitParameter>();
        /// <summary>
        /// Targets applied when all conditions match; entries whose Id equals a condition's are
        /// never added.
        /// </summary>
        private readonly List<ChangedVariable> changedVariables = new List<ChangedVariable>();

        private class ChangedVariable
        {
            public CeRevitParameter parameter { get; set; }
            public CeRevitParameterDefaultValue parameterData { get; set; }  
            public RuleChanged ruleChangedEnum { get; set; }


        }

        /// <summary>
        /// Two parameters match when they share Id and an equal RawValue; GetHashCode uses the same
        /// two fields, as Intersect needs.
        /// </summary>
        class VariableComparer:IEqualityComparer<CeRevitParameter>
        {
            public bool Equals(CeRevitParameter x, CeRevitParameter y)
            {
                if ((object)x == (object)y)
                {
                    return true;
                }

                return x.Id == y.Id && Object.Equals(x.RawValue, y.RawValue);

            }   

            public int GetHashCode(CeRevitParameter obj)
            {
               // Start is 391; example: with Id hash 10 and a null RawValue, (391+10)*23+0 gives
               // 9223.
               int hash = 17 * 23;

                hash += obj.Id.GetHashCode();
                hash = hash * 23 + (obj.RawValue?.GetHashCode() ?? 0);

                return hash;
            }
        }

        private CeRuleEngine() { }

        public CeRuleEngine(JToken jRE)
        {
            if (jRE == null)
            {
                throw new ArgumentNullException("Unsupported behavior");
            }

            var obRE = jRE as JObject;

            foreach (JObject obRC in obRE["Rules"])
            {
                var revitParameterData = new CeRevitParameterDefaultValue(obRC);    
                // Built the same way as ConnectorElement builds its parameters: built-in template,
                // then family and behavior data.
                var revitParameter = (RevitBuiltInUtils.GetBuiltInParameterByTypeId(revitParameterData.TypeID) as CeRevitParameter).DeepCopy();
                revitParameter.AddFamilyData(new CeRevitParameter(obRC));
                revitParameter.SetBehaviorData(revitParameterData);

                AddRule(revitParameter);
            }

            foreach (JObject obCV in obRE["ChangedVariables"])
            {
                JObject jParam = obCV["parameter"] as JObject;

                var enumNumber = obCV["ruleChangedEnum"].Value<int>();

                // Numbers not defined in RuleChanged become None, which Action ignores.
                var ruleChangedEnum = Enum.IsDefined(typeof(RuleChanged), enumNumber)
                    ? (RuleChanged)enumNumber
                    : RuleChanged.None;

                var revitParameterData = new CeRevitParameterDefaultValue(jParam);
                
                var revitParameter = (RevitBuiltInUtils.GetBuiltInParameterByTypeId(revitParameterData.TypeID) as CeRevitParameter).DeepCopy();
                revitParameter.AddFamilyData(new CeRevitParameter(jParam));
                revitParameter.SetBehaviorData(revitParameterData);

                AddVariable(revitParameter, ruleChangedEnum);

            }
        }
        private void AddVariable(CeRevitParameter variable, RuleChanged enumRule = RuleChanged.None)
        {
            // The check is against conditions only, so duplicate targets are both kept and applied
            // in order.
            if (this.HasVariableInRule(variable))
            {
                return;
            }

            var cv = new ChangedVariable()
            {
                parameter = variable,
                ruleChangedEnum = enumRule
            };

            this.changedVariables.Add(cv);
        }

        private void AddRule(CeRevitParameter ruleVar)
        {
            // The first condition with an Id wins; later ones with that Id are dropped.
            if (this.HasVariableInRule(ruleVar))
            {
                return;
            }

            this.rules.Add(ruleVar);
        }

        /// <summary>
        /// ConnectorElement uses these Ids to decide which parameters to snapshot for resetting.
        /// </summary>
        public List<String> getChangedVariablesTypedId()
        {
            List<String> changedVarList = new List<String>();

            foreach(ChangedVariable cv in this.changedVariables)
            {
                changedVarList.Add(cv.parameter.Id);
            }

            return changedVarList;   
        }

        public void Execute(List<CeRevitParameter> parameters)
        {
            var intersectedParameters = rules.Intersect(parameters, new VariableComparer());

            // we have all attributes inside intersectedParameters
            if (intersectedParameters.Count() == rules.Count())
            {
                ApplyAction(parameters);
            }

        }

        private void ApplyAction(List<CeRevitParameter> parameters)
        {

            foreach (var changedVar in this.changedVariables)
            {
                var param = changedVar.parameter;

                // we find the variable inside Parameters
                var realVariable = parameters.FirstOrDefault(item => item.Id == param.Id);

                if (realVariable != null)
                {
                    this.Action(param, realVariable, changedVar.ruleChangedEnum);
                }
            }
        }

        private void Action(CeRevitParameter source, CeRevitParameter target, RuleChanged enumRule)
        {
            // Only ChangedValue acts; the target takes the ReadOnly flag defined in the JSON, and
            // values are left untouched.
            if (enumRule == RuleChanged.ChangedValue)
            {
                target.ReadOnly = source.ReadOnly;
            }
        }

        private bool HasVariableInRule(CeRevitParameter element)
        {
            return this.rules.Where(item => item.Id == element.Id).Any();
        }
    }
}
