/*
 * Defines the enums that the model reads and writes as strings. StringEnumConverter maps each
 * member to its EnumMember value, so GeometryType.Solid becomes "SOLID" and
 * MEPConnectorType.CableTray becomes "CABLE_TRAY".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Autodesk.BIMContent.BCD.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum GeometryType
    {
        [EnumMember(Value = "SKETCH")]
        Sketch,
        [EnumMember(Value = "SOLID")]
        Solid
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum MEPConnectorType
    {
        [EnumMember(Value = "CABLE_TRAY")]
        CableTray,
        [EnumMember(Value = "CONDUIT")]
        Conduit,
        [EnumMember(Value = "DUCT")]
        Duct,
        [EnumMember(Value = "ELECTRICAL")]
        Electrical,
        [EnumMember(Value = "PIPE")]
        Pipe
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum ParameterAssociation
    {
        [EnumMember(Value = "NONE")]
        None,
        [EnumMember(Value = "TYPE")]
        Type,
        [EnumMember(Value = "INSTANCE")]
        Instance
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum ParameterDataType
    {
        [EnumMember(Value = "NONE")]
        None = -1,
        [EnumMember(Value = "BOOL")]
        Bool = 0,
        [EnumMember(Value = "INT")]
        Int = 1,
        [EnumMember(Value = "INT32")]
        Int32 = 2,
        [EnumMember(Value = "DOUBLE")]
        Double = 3,
        [EnumMember(Value = "STRING")]
        String = 4,
        [EnumMember(Value = "ELEMENTID")]
        ElementId = 5,
        /// <summary>
        /// The members from here on carry no EnumMember value. Numbering continues after ElementId,
        /// so Invalid is 6, Number is 7, and so on up to Angle at 18.
        /// </summary>
        Invalid, Number, Integer, Int64, Float, Boolean, Text, Enum, Enumeration, Enumerator, Length, Area,
        /// <summary>
        /// Unknown and Null are aliases of Invalid (6), and SketchPath is an alias of None (-1), so
        /// once parsed they cannot be told apart from those members.
        /// </summary>
        Angle, Unknown = Invalid, Null = Invalid, SketchPath = None
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum UnitSystem
    {
        [EnumMember(Value = "METRIC")]
        Metric,
        [EnumMember(Value = "IMPERIAL")]
        Imperial
    }
}
