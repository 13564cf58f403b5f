/*
 * Models a connector whose parameter set depends on the value chosen for one enum-typed control
 * parameter. Each enumeration value maps to a ConnectorElement that holds that choice's
 * parameters. A shared memory list, matched by parameter Id, keeps values across switches, so
 * returning to an earlier choice restores its edits. Setting CurrentParameterValue saves the
 * active element's parameters, switches the enumeration, reloads the new element's parameters from
 * memory and records the control parameter. The MemoryDB getter flushes the live state before
 * returning the list, and its setter pushes stored values back into the active element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal.ConnectorBehavior
{
    public class CeRevitConnectorBehavior
    {
        /// <summary>
        /// Store of parameter state across all enumerations, looked up by Id with a linear search;
        /// one entry per Id, since SetParameterIntoMemory updates an existing entry instead of
        /// adding another.
        /// </summary>
        private List<CeRevitParameter> memoryDB = new List<CeRevitParameter>();
        /// <summary>
        /// Maps each enumeration value of the control parameter to its element; the keys are
        /// exactly the values ControlParameterVisibleEnum offers.
        /// </summary>
        private readonly Dictionary<int, ConnectorElement> dictEnumeration = new Dictionary<int, ConnectorElement>();
        private string controlTypeId=String.Empty;
        /// <summary>
        /// Stays -1 until the constructor picks the first enumeration entry from the JSON.
        /// </summary>
        private int currentEnumeration = -1;
        private CeRevitParameter currentParameter;

        public List<CeRevitParameter> Parameters
        {
            get
            {
                // Reading goes through ConnectorElement.Parameters, which runs that element's
                // rules first, so ReadOnly flags match the current values.
                return this.dictEnumeration[this.currentEnumeration].Parameters;
            }
        }

        public dynamic CurrentParameterValue
        {
            get
            {
                return this.currentParameter.AsEnum();
            }
            set
            {
                // store the last parameter access 
                this.SetParametersIntoMemory(this.dictEnumeration[this.currentEnumeration].Parameters);
                // (int)value must be a key of dictEnumeration, or the lookup on the next line
                // throws KeyNotFoundException; e.g. switching from 1 to 2 first saves element 1's
                // values, then loads element 2's earlier values from memory.
                this.currentEnumeration = (int)value;
                this.GetParametersFromMemory(this.dictEnumeration[this.currentEnumeration].Parameters);
                // The control parameter is written to memory like any other, so an exported
                // MemoryDB carries the selected enumeration.
                this.currentParameter.RawValue = value;
                this.SetParameterIntoMemory(this.currentParameter);
            }
        }

        public List<Enum> ControlParameterVisibleEnum
        {
            get
            {
                // Each key is converted into the enum type of the control parameter, in the
                // dictionary's enumeration order.
                Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.controlTypeId);

                List<Enum> availableBuiltInParam = new List<Enum>();

                foreach (var kvp in this.dictEnumeration)
                {
                    availableBuiltInParam.Add((Enum)Enum.ToObject(enumType, kvp.Key));
                }

                return availableBuiltInParam;
            }
        }


        /// <summary>
        /// we have to export the Parameter, ParameterEnum metadata
        /// </summary>
        public List<CeRevitParameter> MemoryDB
        {
            get 
            {
                // Flushing first makes the returned list include edits made since the last switch.
                SetParametersIntoMemory(this.dictEnumeration[this.currentEnumeration].Parameters);
                SetParameterIntoMemory(currentParameter);
                return this.memoryDB;
            }
            set 
            {
                this.memoryDB = value;
                // Only the active element and the control parameter are refreshed here; other
                // elements read their values from memory when they are switched to.
                GetParametersFromMemory(this.dictEnumeration[this.currentEnumeration].Parameters);
                GetParameterFromMemory(currentParameter);
           }
        }

        /// <summary>
        /// Used by DeepCopy, which fills every field itself.
        /// </summary>
        private CeRevitConnectorBehavior(){   }

        public CeRevitConnectorBehavior(JToken jRCB)
        {
            if (jRCB == null)
            {
                throw new ArgumentNullException("Unsupported behavior");
            }
            var jRCBObject = jRCB as JObject;

            // Expected shape: the first property's value is a collection whose items each have a
            // first child object carrying "value" and "typeId".
            foreach(var jValue in jRCBObject.First.First)
            {
                var jEnum = jValue.First;
                int enumerationValue = jEnum["value"].Value<int>();
                this.dictEnumeration[enumerationValue] = new ConnectorElement(jEnum);
                // The first entry fixes the control type id and the default enumeration; a later
                // entry with the same value replaces the earlier element.
                if (controlTypeId == string.Empty)
                {
                    controlTypeId = jEnum["typeId"].Value<String>();
                    currentEnumeration = enumerationValue;
                }
            }

                currentParameter = ((CeRevitParameter)RevitBuiltInUtils.GetBuiltInParameterByTypeId(controlTypeId)).DeepCopy();
                Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.controlTypeId);
                // The control parameter is forced to the Enum data type so its RawValue can hold
                // the enumeration value.
                this.currentParameter.Value.Type = ParameterDataType.Enum;

                // show current builtInParameter as default value enumeration from the Connector
                this.CurrentParameterValue = (System.Enum)Enum.ToObject(enumType, this.currentEnumeration);
        }

        public CeRevitConnectorBehavior DeepCopy()
        {
            CeRevitConnectorBehavior cp = new CeRevitConnectorBehavior();

            
            cp.controlTypeId = this.controlTypeId;
            cp.currentEnumeration = this.currentEnumeration;
            // Memory entries and elements are copied one by one below, so edits to the copy stay
            // out of this instance's lists.
            cp.currentParameter = this.currentParameter.DeepCopy();
            
            foreach (CeRevitParameter p in this.memoryDB)
            {
                cp.memoryDB.Add(p.DeepCopy());
            }

            foreach (var kvp in this.dictEnumeration)
            {
                cp.dictEnumeration[kvp.Key] = kvp.Value.DeepCopy();
            }

            return cp;
        }
        private void SetParametersIntoMemory(List<CeRevitParameter> parameters)
        {
            foreach (CeRevitParameter param in parameters)
            {
                this.SetParameterIntoMemory(param);
            }
        }

        private void SetParameterIntoMemory(CeRevitParameter param)
        {
            var targetParam = this.memoryDB.FirstOrDefault(item => item.Id == param.Id);

            if (targetParam != null)
            {
                // An existing entry takes the value and CAD parameter; a new Id adds the passed
                // object itself, not a copy.
                targetParam.Value = param.Value;
                targetParam.CADParameter = param.CADParameter;   
            }
            else 
            {
                this.memoryDB.Add(param);
            }
        }

        private void GetParametersFromMemory(List<CeRevitParameter> parameters)
        { 
            foreach (CeRevitParameter param in parameters)
            {
                this.GetParameterFromMemory(param);
            }
        }

        private void GetParameterFromMemory(CeRevitParameter param)
        {
            CeRevitParameter targetParam = this.memoryDB.FirstOrDefault(item => item.Id == param.Id);

            // Ids not found in memory leave the parameter as it is.
            if (targetParam != null)
            {
                param.Value = targetParam.Value;
                param.CADParameter = targetParam.CADParameter;
            }
        }
    }
}
