/*
 * Models one Revit parameter (name, group, typed value, unit and a linked CAD parameter) that
 * Json.NET can serialize, and builds it either from a group type id or from a JSON object whose
 * "constants" entries are written into private fields by reflection. The value can be read as
 * double, int, bool, enum or text, and display text is formatted with the active Inventor
 * document's display precision. User text is parsed back with unit-suffix handling and range
 * checks for a few known parameters. The display unit is resolved lazily against the document's
 * units and cached in _resolvedUnit, and resolving may convert the stored value in place.
 * AddFamilyData, SetBehaviorData and SetSpecificData merge data from other sources; storageType
 * decides how SetBehaviorData types the default value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Autodesk.BIMContent.BCD.Model;
using Autodesk.BIMContent.Inventor.API.Revit;
using Autodesk.BIMContent.Inventor.API.InventorInternal.Revit.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Reflection;

namespace Autodesk.BIMContent.Inventor.API.InventorInternal
{
	using APIGlobals = Autodesk.BIMContent.Inventor.API.APIGlobals;
	using UnitUtils = Autodesk.BIMContent.API.Common.Utility.UnitUtils;
	using BIMContent.API;

	[Serializable]
	[JsonObject("parameter")]
	public class CeRevitParameter : IRevitParameter
	{
		/// <summary>
		/// Matched with Contains against the group type id and the parameter id in
		/// ParseToInternalValue; only inside the analytical group is an empty numeric input
		/// accepted.
		/// </summary>
		private const string AnalyticalPropertiesGroupFragment = "analyticalProperties";
		private const string HeatTransferCoefficientParamFragment = "analyticalHeatTransferCoefficient";
		private const string VisualLightTransmittanceParamFragment = "analyticalVisualLightTransmittance";
		private const string SolarHeatGainCoefficientParamFragment = "analyticalSolarHeatGainCoefficient";

		//Only a value of 0.0 to 1.0 makes sense for the parameter.
		private const string PowerFactorParamId = "autodesk.revit.parameter:rbsElecPowerFactor-1.0.0";
		/// <summary>
		/// Inclusive bounds checked in ParseToInternalValue: 0.5678 passes, 0.5 is rejected.
		/// </summary>
		private const double HeatTransferCoefficientMin = 0.5678;
		private const double HeatTransferCoefficientMax = 36.907;

		/// <summary>
		/// Field names are part of the JSON contract: the JObject constructor matches each
		/// constant's id against the lowercased names of these private fields, so renaming a field
		/// changes which constant fills it.
		/// </summary>
		private string name = String.Empty;
		private string typeId = String.Empty;
		private IRevitGroup revitGroup = new CeRevitGroup();
		private IParameterValue paramValue = new CeRevitParameterValue();
		private ICADParameter cadParameter = new CeInventorParameter();
		private string builtInParameter = string.Empty;
		private bool isBuiltInParameterValid = false;
		/// <summary>
		/// Exposed as BuiltInParameterId and serialized under "IdFromEnumValue"; -1 means no
		/// built-in id was read.
		/// </summary>
		private long id = -1;
		private string description = String.Empty;
		private string spec = string.Empty;
		private bool userDefined = false;
		private bool isReadOnly = false;
		private InstanceTypeAssociation association = InstanceTypeAssociation.None;
		private bool isFamilyParameter = false;
		private bool canAssignFormula = false;
		private bool isInstance = false;
		private string unit = string.Empty;
		/// <summary>
		/// Backs SpecId; the separate spec field is a different value and is not exposed by SpecId.
		/// </summary>
		private string data = string.Empty;
		private string group = string.Empty;
		private string storageType = string.Empty;
		private bool isUserModifiable;
		/// <summary>
		/// Null means not yet resolved; an empty string is a cached result and stops further
		/// resolution until the cache is cleared.
		/// </summary>
		private string _resolvedUnit;

		/// <summary>
		/// Filled from the "visibleenums" constant, by SetBehaviorData and by DeepCopy; items are
		/// appended and the list is not serialized.
		/// </summary>
		[JsonIgnore]
		public List<Object> VisibleEnums
		{
			get;
			set;
		} = new List<Object>();

		/// <summary>
		/// Used by Json.NET and DeepCopy; field initializers still run, so the copy gets fresh
		/// value, group and CAD parameter objects.
		/// </summary>
		[JsonConstructor]
		private CeRevitParameter()
		{ }

		/// <summary>
		/// Throws if the id does not resolve to a built-in CeRevitGroup, so an unknown group type
		/// id cannot produce an instance.
		/// </summary>
		public CeRevitParameter(string groupTypeId)
		{
			this.group = groupTypeId;
			this.revitGroup = RevitBuiltInUtils.GetBuiltInGroupByTypeId(this.group) as CeRevitGroup ?? throw new ArgumentNullException(nameof(this.revitGroup));
		}

		/// <summary>
		/// When "constants" is missing the constructor returns early, so only typeId is set and the
		/// spec id and type id steps at the end are skipped.
		/// </summary>
		public CeRevitParameter(JObject jParam)
		{
			var id = jParam["typeId"];
			if (id != null)
			{
				this.typeId = id.Value<string>();
			}
			JArray constants = jParam["constants"] as JArray;
			if (constants == null)
			{
				return;
			}

			// Lowercased field name to FieldInfo, so a constant id matches a field regardless of
			// case.
			FieldInfo[] fields = typeof(CeRevitParameter).GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

			var lfields = new Dictionary<string, FieldInfo>();

			foreach (var lfield in fields)
			{
				lfields[lfield.Name.ToLowerInvariant()] = lfield;
			}

			foreach (JObject constant in constants.Cast<JObject>())
			{
				// The id is lowercased to match the lowercased keys above.
				var constantKey = constant["id"].Value<string>().ToLowerInvariant();

				JArray valueArray = constant["typedValues"] as JArray;
				FieldInfo fieldInfo = null;
				// Constants with a typedValues array take the typed path when they name a field or
				// the visible enum list; any other constant falls to the plain "value" path.
				if (valueArray != null && (constantKey == "visibleenums" || lfields.TryGetValue(constantKey, out fieldInfo)))
				{
					if (constantKey == "visibleenums")
					{
						IList<Enum> vals = new List<Enum>();
						// Uses typeId read at the top of the constructor, so the enum type depends
						// on the "typeId" key, not on constant order.
						Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(typeId);

						foreach (JObject typedConst in valueArray.Cast<JObject>())
						{
							int typeId = typedConst["typeid"].Value<int>();
							Enum enumValue = (Enum)Enum.ToObject(enumType, typeId);
							vals.Add(enumValue);
						}

						VisibleEnums.AddRange(vals);
					}
					else
					{
						// Only the first typed value is used, and its "typeid" is stored as a
						// string.
						JToken typedValue = valueArray.First;
						fieldInfo.SetValue(this, typedValue["typeid"].Value<string>());
					}

				}
				else
				{
					var value = constant["value"];
					if (value != null)
					{
						// The token type picks the boxed type: booleans stay bool, integers become
						// long, a float naming the long id becomes long as well, and everything
						// else stays a string.
						object realValue = value.Value<string>();
						if (value.Type == JTokenType.Boolean)
						{
							realValue = value.Value<bool>();
						}
						else if (value.Type == JTokenType.Integer)
						{
							realValue = value.Value<long>();
						}
						else if (value.Type == JTokenType.Float && lfields.TryGetValue(constantKey, out FieldInfo floatField) && floatField.FieldType == typeof(long))
						{
							// A float token is stored as long only when the target field is a
							// long, e.g. id; other float values stay strings.
							realValue = value.Value<long>();
						}

						// Constants whose id matches no field are ignored.
						if (lfields.TryGetValue(constantKey, out FieldInfo value1))
						{
							value1.SetValue(this, realValue);
						}
					}
				}
			}

			// Runs after all fields are filled, because the spec and type lookups read them; the
			// type id is derived only when JSON gave none.
			RevitBuiltInUtils.SetSpecID(this);
			if (string.IsNullOrEmpty(this.typeId))
			{
				RevitBuiltInUtils.SetTypeID(this);
			}
		}

		[JsonProperty]
		public string Id
		{
			get { return this.typeId; }
			set { this.typeId = value; }
		}

		[JsonProperty]
		public string Name
		{
			get { return this.name; }
			set
			{
				this.name = value;
			}
		}

		[JsonProperty]
		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		[JsonProperty]
		public string SpecId
		{
			get { return this.data; }
			set { this.data = value; }
		}

		/// <summary>
		/// Returns the cached group only while it has data and still matches group; otherwise it
		/// looks the group up by type id, falls back to the built-in group with id -1, and caches
		/// the result. A change to group, e.g. by AddFamilyData, is picked up on the next read.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public IRevitGroup Group
		{
			get
			{
				if (revitGroup != null && ((CeRevitGroup)revitGroup).HasData() &&
					revitGroup.TypeId == group)
				{
					return revitGroup;
				}
				else
				{
					var revitGroup = RevitBuiltInUtils.GetBuiltInGroupByTypeId(this.group) as CeRevitGroup;
					if (revitGroup == null)
					{
						revitGroup = RevitBuiltInUtils.GetBuiltInGroupById(-1) as CeRevitGroup;
					}
					this.revitGroup = revitGroup;
					return this.revitGroup;
				}
			}
		}

		[JsonProperty]
		public bool UserDefined
		{
			get { return this.userDefined; }
			set { this.userDefined = value; }
		}

		[JsonProperty]
		public IParameterValue Value
		{
			get { return this.paramValue; }
			set { this.paramValue = value; }
		}

		[JsonProperty]
		public bool ReadOnly
		{
			get { return this.isReadOnly; }
			set { this.isReadOnly = value; }
		}

		[JsonProperty]
		[JsonConverter(typeof(StringEnumConverter))]
		public InstanceTypeAssociation Association
		{
			get { return this.association; }
			set { this.association = value; }
		}

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public ICADParameter CADParameter
		{
			get { return cadParameter; }
			set { cadParameter = value; }
		}

		/// <summary>
		/// Private setters still let Json.NET restore these values, because the properties carry
		/// JsonProperty.
		/// </summary>
		[JsonProperty]
		public string BuiltInParameter
		{
			get { return this.builtInParameter; }
			private set { this.builtInParameter = value; }
		}

		[JsonProperty("IdFromEnumValue")]
		public long BuiltInParameterId
		{
			get { return this.id; }
			private set { this.id = value; }
		}

		[JsonProperty]
		public bool IsBuiltInParameterValid
		{
			get { return this.isBuiltInParameterValid; }
			private set { this.isBuiltInParameterValid = value; }
		}

		/// <summary>
		/// Private but serialized as "groupTypeId", so group round-trips without being public.
		/// </summary>
		[JsonProperty("groupTypeId")]
		private string GroupTypeId
		{
			get { return this.group; }
			set { this.group = value; }
		}

		[JsonIgnore]
		public ParameterDataType ParamType
		{
			get
			{
				return this.paramValue.Type;
			}
			set
			{
				this.paramValue.Type = value;
			}
		}

		[JsonIgnore]
		public string GroupName
		{
			// Group can still be null when even the fallback lookup fails, hence "Other".
			get { return Group == null ? "Other" : Group.Name; }
		}

		[JsonIgnore]
		public bool IsCustomDuplicate { get; set; } = false;

		[JsonIgnore]
		public object RawValue
		{
			get { return this.paramValue.Value; }
			set { this.paramValue.Value = value; }
		}

		/// <summary>
		/// Booleans are returned as they are, and enumerators are converted to their enum type so a
		/// grid can show the enum. Other values are returned as text formatted with the active
		/// document's units, with no units when no document is open. Setting parses with the same
		/// rules as TrySetFromUserInput but lets exceptions escape.
		/// </summary>
		[JsonIgnore]
		public object DataGridValue
		{
			get
			{
				var valueBool = paramValue.Value as bool?;
				if (valueBool != null)
					return valueBool;

				if (paramValue.Type == ParameterDataType.Enumerator && paramValue.Value != null)
				{
					Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.typeId);
					if (enumType != null)
					{
						return (Enum)Enum.ToObject(enumType, paramValue.Value);
					}
				}

				return FormatForDisplay(APIGlobals.GetActiveDocument()?.UnitsOfMeasure);
			}
			set
			{
				paramValue.Value = ParseToInternalValue(value);
			}
		}

		/// <summary>
		/// Parse and range errors are both caught and their message returned; on failure the stored
		/// value stays unchanged.
		/// </summary>
		public bool TrySetFromUserInput(string input, out string errorMessage)
		{
			errorMessage = string.Empty;
			try
			{
				paramValue.Value = ParseToInternalValue(input);
				return true;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Numeric types are widened, and strings are parsed with the invariant culture, e.g. "2.5"
		/// gives 2.5. Booleans, enums and null give null.
		/// </summary>
		public double? AsDouble()
		{
			object raw = paramValue.Value;

			if (raw is double sd)
			{
				return sd;
			}

			if (raw is float sf)
			{
				return sf;
			}

			if (raw is int i)
			{
				return i;
			}

			if (raw is long l)
			{
				return l;
			}

			if (raw is decimal m)
			{
				return (double)m;
			}

			if (raw is string s)
			{
				if (double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out double parsed))
				{
					return parsed;
				}

			}
			return null;
		}

		/// <summary>
		/// A double counts only if it is within 1e-9 of a whole number, so 3.0 gives 3 and 3.5
		/// gives null. Strings use int.TryParse with the current culture.
		/// </summary>
		public int? AsInt()
		{
			object raw = paramValue.Value;

			if (raw is int i)
			{
				return i;
			}
			if (raw is long l)
			{
				return (int)l;
			}
			if (raw is double d && Math.Abs(d - Math.Truncate(d)) < 1e-9)
			{
				return (int)d;
			}
			if (raw is string s && int.TryParse(s, out int parsed))
			{
				return parsed;
			}

			return null;
		}

		/// <summary>
		/// Only bool and int are read, with any nonzero int true, e.g. 2 gives true; a long, such
		/// as one read from JSON, gives null.
		/// </summary>
		public bool? AsBool()
		{
			object raw = paramValue.Value;

			if (raw is bool b)
			{
				return b;
			}
			if (raw is int i)
			{
				return i != 0;
			}

			return null;
		}

		/// <summary>
		/// An enum value is returned directly; an enumerator stored as a number is converted
		/// through the enum type mapped from typeId.
		/// </summary>
		public System.Enum AsEnum()
		{
			if (paramValue.Value is System.Enum enumObject)
			{
				return enumObject;
			}

			// fallback conversion path
			if (paramValue.Type == ParameterDataType.Enumerator && paramValue.Value != null)
			{
				System.Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.typeId);
				if (enumType != null)
				{
					return (Enum)Enum.ToObject(enumType, paramValue.Value);
				}
			}

			return null;
		}

		/// <summary>
		/// Strings are returned as stored, without unit text; other values are formatted without a
		/// document, using the cached or stored unit.
		/// </summary>
		public string AsString()
		{
			if (paramValue.Value is string s)
				return s;

			return FormatForDisplay();
		}

		public string FormatForDisplay()
		{
			return FormatForDisplay(null);
		}

		/// <summary>
		/// Null or empty gives "". Numbers with a unit get at most as many decimals as the case
		/// allows: 0 for integers, the length or angle precision for user-defined values in those
		/// units, the larger of both for CAD-linked values, and otherwise 4. MinPrecisionFor then
		/// trims trailing decimals.
		/// </summary>
		public string FormatForDisplay(global::Inventor.UnitsOfMeasure uom)
		{
			if (paramValue.Value == null || (paramValue.Value is string str && string.IsNullOrEmpty(str)))
				return string.Empty;

			// Passing a UoM may resolve the unit, which can rewrite paramValue.Value and Unit;
			// without a UoM nothing is changed.
			string unit = uom == null ? (_resolvedUnit ?? paramValue.Unit) : GetOrResolveUnit(uom);

			object value = paramValue.Value;

			if (paramValue.Type == ParameterDataType.Enumerator)
			{
				// Never use unit conversion for enums
				Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.typeId);
				if (enumType != null)
					value = Enum.ToObject(enumType, value);
			}

			if (string.IsNullOrEmpty(unit))
			{
				// Revit family double params can legitimately omit the unit (Number parameters). For a
				// parameter linked to a CAD parameter, format using the document's UoM precision
				// (which is what the CAD model displays).
				if (!UserDefined && !string.IsNullOrEmpty(cadParameter.Name) && APIGlobals.GetActiveDocument() != null)
				{
					var activeUoM = APIGlobals.GetActiveDocument().UnitsOfMeasure;
					// With length precision 2 and angle precision 3 the limit is 3, so 1.5 prints
					// as "1.5" because MinPrecisionFor stops at 1.
					int docMaxPlaces = Math.Max(activeUoM.LengthDisplayPrecision, activeUoM.AngleDisplayPrecision);
					if (value is double adouble)
						return adouble.ToString("F" + MinPrecisionFor(adouble, docMaxPlaces), CultureInfo.InvariantCulture);
					if (value is string s && double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out double sneut))
						return sneut.ToString("F" + MinPrecisionFor(sneut, docMaxPlaces), CultureInfo.InvariantCulture);
				}

				// Text and enum values without a unit are shown through ToString; only Number
				// values get the double formatting.
				if (paramValue.Type != ParameterDataType.Number)
				{
					return value?.ToString() ?? string.Empty;
				}
				try
				{
					return HandleDoubleWithNoUnits(Convert.ToDouble(value, CultureInfo.InvariantCulture));
				}
				catch
				{
					return value?.ToString() ?? string.Empty;
				}
			}

			// A value with a unit that is not numeric, e.g. free text, falls back to ToString.
			double numeric;
			try
			{
				numeric = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch
			{
				return value?.ToString() ?? string.Empty;
			}

			if (paramValue.Type == ParameterDataType.Integer)
			{
				// No precision formatting for integers
				return UnitUtils.GetValueWithUnitSpec(numeric, unit, 0);
			}

			if (UserDefined && APIGlobals.GetActiveDocument() != null)
			{
				var activeUoM = APIGlobals.GetActiveDocument().UnitsOfMeasure;
				if (UnitUtils.IsInventorLengthUnits(unit))
				{
					return UnitUtils.GetValueWithUnitSpec(numeric, unit, MinPrecisionFor(numeric, activeUoM.LengthDisplayPrecision));
				}

				if (UnitUtils.IsInventorAnglesUnits(unit))
				{
					return UnitUtils.GetValueWithUnitSpec(numeric, unit, MinPrecisionFor(numeric, activeUoM.AngleDisplayPrecision));
				}
			}

			if (!UserDefined && !string.IsNullOrEmpty(cadParameter.Name) && APIGlobals.GetActiveDocument() != null)
			{
				// Revit family params have no display precision setting; use document UoM precision
				// so they match the Inventor iProperty they link to.
				var activeUoM = APIGlobals.GetActiveDocument().UnitsOfMeasure;
				int docMaxPlaces = Math.Max(activeUoM.LengthDisplayPrecision, activeUoM.AngleDisplayPrecision);
				return UnitUtils.GetValueWithUnitSpec(numeric, unit, MinPrecisionFor(numeric, docMaxPlaces));
			}

			// Example: 0.125 needs 3 decimals and is shown with 3; 1/3 never rounds exactly and is
			// capped at 4.
			return UnitUtils.GetValueWithUnitSpec(numeric, unit, MinPrecisionFor(numeric, 4));
		}

		/// <summary>
		/// The document's length, angle, time and mass units are tried in that order, and the first
		/// one that is convertible from the stored unit and differs from it wins. The stored value
		/// is converted into that unit in place and the unit replaced, so the conversion happens
		/// once per cache lifetime.
		/// </summary>
		private string GetOrResolveUnit(global::Inventor.UnitsOfMeasure uom)
		{
			// The resolved unit is cached, including an empty result, until AddFamilyData or
			// SetSpecificData clears it.
			if (_resolvedUnit != null)
				return _resolvedUnit;

			// User-defined params, params linked to a CAD parameter and params without a unit
			// keep their unit as it is.
			if (UserDefined || !string.IsNullOrEmpty(cadParameter.Name) || string.IsNullOrEmpty(paramValue.Unit))
			{
				// A null unit is cached as "", so later calls return at once.
				string resolved = paramValue.Unit ?? string.Empty;
				_resolvedUnit = resolved;
				return resolved;
			}

			var candidates = new[]
			{
				uom.LengthUnits, uom.AngleUnits, uom.TimeUnits, uom.MassUnits
			};

			foreach (global::Inventor.UnitsTypeEnum inventorUnit in candidates)
			{
				// Inventor units with no Revit unit type id are skipped.
				string revitUnitTypeId = UnitUtils.GetRevitUnitTypeId(inventorUnit);
				if (string.IsNullOrEmpty(revitUnitTypeId))
					continue;

				if (RevitBuiltInUtils.UnitEngine.AreUnitsConvertible(paramValue.Unit, revitUnitTypeId) &&
					!paramValue.Unit.Equals(revitUnitTypeId))
				{
					double? stored = AsDouble();
					if (stored.HasValue)
					{
						// Only a value that reads as a double is converted; the unit is replaced
						// either way.
						paramValue.Value = RevitBuiltInUtils.UnitEngine.Convert(stored.Value, paramValue.Unit, revitUnitTypeId);
					}
					paramValue.Unit = revitUnitTypeId;
					return _resolvedUnit = revitUnitTypeId;
				}
			}

			return _resolvedUnit = paramValue.Unit;
		}

		public double? AsInventorDatabaseUnits(global::Inventor.UnitsOfMeasure uom)
		{
			if (uom == null)
				return null;

			// Resolution runs first and may already have converted the stored value to the
			// document's unit, so AsDouble reads the post-conversion value.
			string sourceUnit = GetOrResolveUnit(uom);
			double? value = AsDouble();
			if (!value.HasValue)
			{
				return null;
			}

			// Without a unit the number is returned unconverted.
			if (string.IsNullOrEmpty(sourceUnit))
				return value.Value;

			// Inventor UoM uses centimeters as its internal database length unit,
			// so convert from the Revit unit into centimeters.
			return RevitBuiltInUtils.UnitEngine.Convert(
				value.Value,
				sourceUnit,
				UnitUtils.RevitUnitTypeId.centimeters
			);
		}

		public CeRevitParameter DeepCopy()
		{
			// cadParameter gets its own copy while revitGroup is shared by reference;
			// IsCustomDuplicate is not copied and stays false.
			var copy = new CeRevitParameter()
			{
				name = this.name,
				typeId = this.typeId,
				builtInParameter = this.builtInParameter,
				isBuiltInParameterValid = this.isBuiltInParameterValid,
				id = this.id,
				description = this.description,
				spec = this.spec,
				userDefined = this.userDefined,
				isReadOnly = this.isReadOnly,
				association = this.association,
				isFamilyParameter = this.isFamilyParameter,
				canAssignFormula = this.canAssignFormula,
				isInstance = this.isInstance,
				unit = this.unit,
				data = this.data,
				group = this.group,
				isUserModifiable = this.isUserModifiable,
				storageType = this.storageType,
				cadParameter = new CeInventorParameter(this.cadParameter),
				revitGroup = this.revitGroup
			};

			// The copy keeps its own value object from the field initializer, and only Value, Type
			// and Unit are copied into it.
			copy.paramValue.Value = this.paramValue.Value;
			copy.paramValue.Type = this.paramValue.Type;
			copy.paramValue.Unit = this.paramValue.Unit;
			copy._resolvedUnit = this._resolvedUnit;

			foreach (var visEnum in this.VisibleEnums)
			{
				copy.VisibleEnums.Add(visEnum);
			}

			// As in the JSON constructor, the spec id is set and the type id is derived only when
			// empty.
			RevitBuiltInUtils.SetSpecID(copy);
			if (String.IsNullOrEmpty(copy.typeId))
			{
				RevitBuiltInUtils.SetTypeID(copy);
			}

			return copy;
		}

		/// <summary>
		/// Family flags, group and storage type are overwritten unconditionally. Unit and spec data
		/// are taken only when non-empty, so empty family data never clears them.
		/// </summary>
		public void AddFamilyData(CeRevitParameter param)
		{
			this.group = param.group;
			this.isReadOnly = param.isReadOnly;
			this.storageType = param.storageType;
			this.isFamilyParameter = param.isFamilyParameter;
			this.isUserModifiable = param.isUserModifiable;
			this.canAssignFormula = param.canAssignFormula;
			this.isInstance = param.isInstance;
			this.isBuiltInParameterValid = param.isBuiltInParameterValid;

			if (!string.IsNullOrEmpty(param.unit))
			{
				this.unit = param.unit;
				paramValue.Unit = this.unit;
				_resolvedUnit = null; // invalidate cache; re-resolved lazily against preferred UoM
			}

			if (!String.IsNullOrEmpty(param.data))
			{
				this.data = param.data;
			}
			// "Integer" is mapped explicitly; any other storage type name must match a
			// ParameterDataType member, ignoring case, or Enum.Parse throws.
			if (!String.IsNullOrEmpty(this.storageType))
			{
				paramValue.Type = this.storageType == "Integer" ? ParameterDataType.Integer : (ParameterDataType)Enum.Parse(typeof(ParameterDataType), this.storageType, true);
			}
		}

		/// <summary>
		/// Depends on storageType being set first, e.g. by AddFamilyData or the JSON constants: an
		/// empty or unknown storage type resets the value to Unknown and null, and "ElementId"
		/// leaves it untouched.
		/// </summary>
		public void SetBehaviorData(CeRevitParameterDefaultValue rpfv)
		{
			this.isReadOnly = rpfv.IsReadOnly;
			switch (this.storageType)
			{
				case "String":
					this.Value.Type = ParameterDataType.String;
					this.Value.Value = rpfv.AsValueString;
					break;
				case "Double":
					this.Value.Type = ParameterDataType.Number;
					this.Value.Value = rpfv.AsDouble;
					break;
				// Integer storage can hold a boolean, an enum or a plain integer; the display text
				// decides which.
				case "Integer":
					// Structural Type parameter (familyHostingBehavior): value kept as string
					if (typeId.Contains("familyHostingBehavior"))
					{
						this.Value.Type = ParameterDataType.String;
						this.Value.Value = rpfv.AsValueString;
						break;
					}
					// Try to find out the enum
					if (rpfv.AsValueString == "Yes" && rpfv.AsInteger == 1 ||
						rpfv.AsValueString == "No" && rpfv.AsInteger == 0)
					{
						// Example: "Yes" with 1 gives true and "No" with 0 gives false; "Yes" with
						// 2 fails this test and is treated as an enum.
						this.Value.Type = ParameterDataType.Boolean;
						this.Value.Value = (rpfv.AsInteger == 1);
					}
					else
					{
						// Non-empty text other than Yes/No means an enum, and its visible values
						// are appended to any already in VisibleEnums.
						if (rpfv.AsValueString.Length != 0)
						{
							this.Value.Type = ParameterDataType.Enumerator;
							this.Value.Value = rpfv.AsEnum;
							foreach (var pVisEnum in rpfv.VisibleEnums)
							{
								this.VisibleEnums.Add(pVisEnum);
							}
						}
						else
						{
							this.Value.Type = ParameterDataType.Integer;
							this.Value.Value = rpfv.AsInteger;
						}
					}
					break;
				case "ElementId":
					break;
				default:
					this.Value.Type = ParameterDataType.Unknown;
					this.Value.Value = null;
					break;
            }
        }

		/// <summary>
		/// cadParameter is shared by reference, not copied as in DeepCopy.
		/// </summary>
		public void SetSpecificData(CeRevitParameter rp)
		{
			this.name = rp.name;
			this.description = rp.description;
			this.userDefined = rp.userDefined;
			this.isReadOnly = rp.isReadOnly;
			this.association = rp.association;
			this.cadParameter = rp.cadParameter;

			// For an enumerator only the value is taken, converted to this parameter's enum type;
			// Type, Unit and the unit cache are left as they are.
			if (rp.paramValue != null && rp.paramValue.Type == ParameterDataType.Enumerator)
			{
				System.Type enumType = RevitEnum.GetTypeEnumFromParameterTypeId(this.typeId);
				this.paramValue.Value = Enum.ToObject(enumType, rp.paramValue.Value);
			}
			else
			{
				this.paramValue.Value = rp.paramValue.Value;
				this.paramValue.Type = rp.paramValue.Type;
				this.paramValue.Unit = rp.paramValue.Unit;
				_resolvedUnit = null;
			}
		}

		/// <summary>
		/// Text and other non-numeric types pass through unchanged. Numeric input is parsed with
		/// the unit, converted to the parameter's type, then range-checked for the analytical and
		/// power factor parameters; errors are thrown, not returned.
		/// </summary>
		private object ParseToInternalValue(object value)
		{
			// Not a numeric parameter → pass through unchanged.
			if (paramValue.Type != ParameterDataType.Integer && paramValue.Type != ParameterDataType.Number)
			{
				return value;
			}

			// Floating values are rewritten with the invariant culture so the decimal separator is
			// always ".", e.g. 2.5 gives "2.5".
			string rawString = (value is double || value is float || value is decimal)
				? Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
				: value?.ToString();

			// Blank numeric input is rejected except in the analytical group, where "" is stored
			// as the value.
			if (string.IsNullOrWhiteSpace(rawString))
			{
				if (!Group.TypeId.Contains(AnalyticalPropertiesGroupFragment))
				{
					throw new FormatException("Empty row in numeric data");
				}
				return string.Empty;
			}

			dynamic doubleValue;

			if (!string.IsNullOrEmpty(Value.Unit))
			{
				// Example: "200 mm" gives numeric part "200"; an input with no suffix returns
				// itself and takes the single-parse branch below.
				string numericPart = ExtractNumericPart(rawString);

				if (!string.Equals(numericPart, rawString, StringComparison.Ordinal))
				{
					// The input carries a suffix: parse it both with and without the suffix.
					double? inputVal = default;
					try
					{
						inputVal = UnitUtils.ParseValue(Value.Unit, rawString);
					}
					catch { }

					double? defaultVal = default;
					try
					{
						defaultVal = UnitUtils.ParseValue(Value.Unit, numericPart);
					}
					catch { }

					// The tolerance is 1e-7 of the bare value, but at least 1e-12. If ParseValue
					// reads "2 m" as 2000 for a millimetre unit while "2" reads as 2, the gap
					// exceeds it and 2000 is kept; "200 mm" gives 200 both ways and the bare
					// result is used.
					if (inputVal != null && defaultVal != null)
					{
						// If the full-text parse differs from the bare-number parse, the suffix
						// carried a unit — keep the full-text result.
						double errorMargin = Math.Abs(defaultVal.Value);
						doubleValue = Math.Abs(inputVal.Value - defaultVal.Value) > Math.Max(errorMargin * 0.0000001, 0.000000000001)
							? inputVal.Value
							: defaultVal.Value;
					}
					else if (inputVal != null)
					{
						doubleValue = inputVal.Value;
					}
					else if (defaultVal != null)
					{
						// The bare number parses but the full text does not, so the suffix is an
						// unknown unit and is named in the error.
						var unit = rawString.Substring(numericPart.Length).Trim();
						throw new FormatException($"Unrecognised unit suffix '{unit}'. Enter a plain number or a value with a known unit (e.g. '200 mm', '2 m', '20 cm').");
					}
					else
					{
						// Neither unit-aware parse worked; a plain invariant number in the numeric
						// part is accepted and the suffix ignored.
						if (double.TryParse(numericPart, NumberStyles.Any, CultureInfo.InvariantCulture, out double result2))
						{
							doubleValue = result2;
						}
						else
						{
							throw new FormatException($"Cannot parse parameter value: '{rawString}'");
						}
					}
				}
				else
				{
					try
					{
						// A unit-aware parse is tried first, then a plain invariant number; if
						// both fail the original parse exception is rethrown.
						doubleValue = UnitUtils.ParseValue(Value.Unit, rawString);
					}
					catch
					{
						if (double.TryParse(rawString, NumberStyles.Any, CultureInfo.InvariantCulture, out double plainValue))
						{
							doubleValue = plainValue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			else
			{
				// No unit specified: check the value for errors.
				doubleValue = Utils.CheckParameterValueByErrors(value);
			}

			// Without a unit the original value, not rawString, is checked. doubleValue is
			// dynamic, so the comparisons below work on whichever numeric type the conversion
			// returns.
			doubleValue = Utils.ConvertValueToSpecifiedType(paramValue.Type, doubleValue);

			if (Group.TypeId.Contains(AnalyticalPropertiesGroupFragment))
			{
				if (Id.Contains(HeatTransferCoefficientParamFragment) && (doubleValue < HeatTransferCoefficientMin || doubleValue > HeatTransferCoefficientMax))
				{
					throw new ArgumentException($"Thermal transmittance must be between {HeatTransferCoefficientMin:F4} and {HeatTransferCoefficientMax:F3} W/(m²·K).");
				}
				else if ((Id.Contains(VisualLightTransmittanceParamFragment) || Id.Contains(SolarHeatGainCoefficientParamFragment))
					&& (doubleValue < 0 || doubleValue > 1))
				{
					throw new ArgumentException("Value must be between 0.0 and 1.0.");
				}
			}

			// Exact id match, unlike the Contains checks above; bounds are inclusive, so 0 and 1
			// are accepted.
			if (Id.Equals(PowerFactorParamId))
			{
				if (doubleValue < 0 || doubleValue > 1)
				{
					throw new ArgumentException("Power Factor must be between 0.0 and 1.0.");
				}
			}

			return doubleValue;
		}

		/// <summary>
		/// Example: 3 gives "3.0" and 2.5 gives "2.5".
		/// </summary>
		private static string HandleDoubleWithNoUnits(double value)
		{
			// Whole numbers get a trailing ".0" so they still read as a double value
			var isWholeNumber = Math.Abs(value - Math.Truncate(value)) < double.Epsilon;
			var valueText = value.ToString(CultureInfo.InvariantCulture);
			return isWholeNumber ? valueText + ".0" : valueText;
		}

		/// <summary>
		/// Returns the fewest decimals, from 0 to max, at which rounding reproduces the value
		/// within 1e-9, e.g. 1.5 with max 3 gives 1; if none does, max is returned.
		/// </summary>
		private static int MinPrecisionFor(double value, int max)
		{
			for (int i = 0; i <= max; i++)
			{
				if (Math.Abs(Math.Round(value, i) - value) < 1e-9)
					return i;
			}
			return max;
		}

		/// <summary>
		/// With two or more tokens, the first numeric token wins, otherwise the last, e.g. "200 mm"
		/// gives "200" and "mm 200" gives "200". A single token uses the pattern below, so "12.5mm"
		/// gives "12.5", and text that matches neither is returned unchanged.
		/// </summary>
		private static string ExtractNumericPart(string input)
		{
			if (string.IsNullOrEmpty(input))
			{
				return input;
			}

			// Non-breaking spaces also separate number and unit.
			var tokens = input.Split(new char[] { ' ', '\u00A0' }, StringSplitOptions.RemoveEmptyEntries);
			if (tokens.Length >= 2)
			{
				if (double.TryParse(tokens[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double _) ||
					double.TryParse(tokens[0], NumberStyles.Any, CultureInfo.CurrentCulture, out double _))
				{
					return tokens[0];
				}

				if (double.TryParse(tokens[tokens.Length - 1], NumberStyles.Any, CultureInfo.InvariantCulture, out double _) ||
					double.TryParse(tokens[tokens.Length - 1], NumberStyles.Any, CultureInfo.CurrentCulture, out double _))
				{
					return tokens[tokens.Length - 1];
				}
			}

			// A number, optionally signed, with "." or "," as decimal mark and an optional
			// exponent, followed directly or after whitespace by a letter or degree sign.
			Match match = Regex.Match(input, @"^([+-]?(?:\d+(?:[.,]\d*)?|\d*[.,]\d+)(?:[eE][+-]?\d+)?)\s*[a-zA-Z°]");
			if (!match.Success)
			{
				return input;
			}

			return match.Groups[1].Value;
		}
	}
}
