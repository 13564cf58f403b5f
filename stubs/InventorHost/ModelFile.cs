// Part of the stand-in host (stands in for the host program's part and assembly files): the host's own
// small JSON model file. Lengths in cm, angles in radians (the host's database units). A part holds
// bodies (faces with plane/cylinder/cone/sphere/torus geometry, edges), work planes, work points,
// user coordinate systems, sketches, parameters (with their value lists), property sets, attribute sets
// (also on faces, edges, work planes and work points) and model states besides the primary one; an
// assembly holds occurrences of other model files (paths relative to the file).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace InventorHost
{
    public class ModelFile
    {
        [JsonProperty("type")] public string Type { get; set; } = "part";
        [JsonProperty("units")] public string LengthUnits { get; set; } = "mm";
        [JsonProperty("bodies")] public List<BodyData> Bodies { get; set; } = new List<BodyData>();
        [JsonProperty("workPlanes")] public List<WorkPlaneData> WorkPlanes { get; set; } = new List<WorkPlaneData>();
        [JsonProperty("workPoints")] public List<WorkPointData> WorkPoints { get; set; } = new List<WorkPointData>();
        [JsonProperty("ucs")] public List<UcsData> UserCoordinateSystems { get; set; } = new List<UcsData>();
        [JsonProperty("sketches")] public List<SketchData> Sketches { get; set; } = new List<SketchData>();
        [JsonProperty("parameters")] public List<ParameterData> Parameters { get; set; } = new List<ParameterData>();
        [JsonProperty("propertySets")] public Dictionary<string, Dictionary<string, string>> PropertySets { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        [JsonProperty("attributeSets")] public List<AttributeSetData> AttributeSets { get; set; } = new List<AttributeSetData>();
        [JsonProperty("definitionAttributeSets")] public List<AttributeSetData> DefinitionAttributeSets { get; set; } = new List<AttributeSetData>();
        [JsonProperty("occurrences")] public List<OccurrenceData> Occurrences { get; set; } = new List<OccurrenceData>();
        /// <summary>The model states besides the primary one, by name.</summary>
        [JsonProperty("modelStates")] public List<string> ModelStates { get; set; }

        public static ModelFile Read(string path) => JsonConvert.DeserializeObject<ModelFile>(File.ReadAllText(path)) ?? throw new InvalidDataException(path + " holds no model");

        public void Write(string path) => File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Converters = { new CompactNumbers() } }));

        /// <summary>Writes a point, direction or matrix on one line.</summary>
        private sealed class CompactNumbers : JsonConverter<double[]>
        {
            public override bool CanRead => false;

            public override double[] ReadJson(JsonReader reader, System.Type objectType, double[] existingValue, bool hasExistingValue, JsonSerializer serializer) => throw new System.NotSupportedException();

            public override void WriteJson(JsonWriter writer, double[] value, JsonSerializer serializer) =>
                writer.WriteRawValue("[" + string.Join(", ", System.Linq.Enumerable.Select(value, v => v.ToString("R", System.Globalization.CultureInfo.InvariantCulture))) + "]");
        }
    }

    public class BodyData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("faces")] public List<FaceData> Faces { get; set; } = new List<FaceData>();
        [JsonProperty("edges")] public List<EdgeData> Edges { get; set; } = new List<EdgeData>();
    }

    /// <summary>surface: plane (origin, normal), cylinder/cone/torus (origin, axis), sphere (origin).</summary>
    public class FaceData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("surface")] public string Surface { get; set; }
        [JsonProperty("origin")] public double[] Origin { get; set; }
        [JsonProperty("normal")] public double[] Normal { get; set; }
        [JsonProperty("axis")] public double[] Axis { get; set; }
        [JsonProperty("edges")] public List<string> Edges { get; set; } = new List<string>();
        [JsonProperty("attributeSets")] public List<AttributeSetData> AttributeSets { get; set; }
    }

    /// <summary>curve: line (start, end) or circle (center, normal, radius).</summary>
    public class EdgeData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("curve")] public string Curve { get; set; } = "line";
        [JsonProperty("start")] public double[] Start { get; set; }
        [JsonProperty("end")] public double[] End { get; set; }
        [JsonProperty("center")] public double[] Center { get; set; }
        [JsonProperty("normal")] public double[] Normal { get; set; }
        [JsonProperty("radius")] public double Radius { get; set; }
        [JsonProperty("attributeSets")] public List<AttributeSetData> AttributeSets { get; set; }
    }

    public class WorkPlaneData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("origin")] public double[] Origin { get; set; }
        [JsonProperty("xAxis")] public double[] XAxis { get; set; }
        [JsonProperty("yAxis")] public double[] YAxis { get; set; }
        [JsonProperty("attributeSets")] public List<AttributeSetData> AttributeSets { get; set; }
    }

    public class WorkPointData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("point")] public double[] Point { get; set; }
        [JsonProperty("attributeSets")] public List<AttributeSetData> AttributeSets { get; set; }
    }

    public class UcsData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("origin")] public double[] Origin { get; set; }
        [JsonProperty("xAxis")] public double[] XAxis { get; set; }
        [JsonProperty("yAxis")] public double[] YAxis { get; set; }
    }

    public class SketchData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("plane")] public string Plane { get; set; }
        /// <summary>The sketch's points, each at [x, y] in the sketch's plane.</summary>
        [JsonProperty("points")] public List<WorkPointData> Points { get; set; }
    }

    /// <summary>kind: model or user. The value follows from the expression.</summary>
    public class ParameterData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("expression")] public string Expression { get; set; }
        [JsonProperty("units")] public string Units { get; set; }
        [JsonProperty("kind")] public string Kind { get; set; } = "model";
        [JsonProperty("key")] public bool IsKey { get; set; }
        [JsonProperty("expressionList")] public List<string> ExpressionList { get; set; }
    }

    public class AttributeSetData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("attributes")] public List<AttributeData> Attributes { get; set; } = new List<AttributeData>();
    }

    /// <summary>type: string, integer, double or bytes (base64).</summary>
    public class AttributeData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("type")] public string Type { get; set; } = "string";
        [JsonProperty("value")] public string Value { get; set; }
    }

    /// <summary>A placed model file; transform is 16 numbers, row-major (identity when left out).</summary>
    public class OccurrenceData
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("file")] public string File { get; set; }
        [JsonProperty("transform")] public double[] Transform { get; set; }
        [JsonProperty("suppressed")] public bool Suppressed { get; set; }
    }
}
