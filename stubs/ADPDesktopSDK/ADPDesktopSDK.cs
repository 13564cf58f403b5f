// Stands in for the rest of the analytics desktop SDK's C# wrapper (Facets, ReturnCode,
// NativeMethods, BasicTypesConverter, TestingCallbackManager and the other half of the partial
// JsonValue) that 002_Autodesk names but does not hold. Called members only. It is compiled into
// 002's assembly because its types and 002's JsonValue use each other.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Autodesk.ADPDesktopSDK
{
    public enum ReturnCode
    {
        ReturnCode_Success = 0,
        ReturnCode_FatalError = 1,
        ReturnCode_CoreAPIBreakingChange = 2,
        ReturnCode_HostNotSupported = 8,
        ReturnCode_LibraryNotLoaded = 10,
        ReturnCode_LibraryNotAvaliable = 12,
        ReturnCode_AdpSDKCore_Disabled = 13,
        ReturnCode_TelemetryNotAvaliable = 14,
    }

    // The Windows loader calls; under Mono kernel32 is mapped to stubs/Kernel32.
    static class NativeMethods
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string path);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr module, string name);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr module);
    }

    static class TestingCallbackManager
    {
        static readonly Dictionary<string, KeyValuePair<ADPDesktopSDKAPI.TestingCallback, object>> callbacks = new Dictionary<string, KeyValuePair<ADPDesktopSDKAPI.TestingCallback, object>>();

        public static int SetTestingCallback(string productId, ADPDesktopSDKAPI.TestingCallback callback, object userData)
        {
            lock (callbacks)
            {
                if (callback == null) callbacks.Remove(productId);
                else callbacks[productId] = new KeyValuePair<ADPDesktopSDKAPI.TestingCallback, object>(callback, userData);
            }
            return (int)ReturnCode.ReturnCode_Success;
        }
    }

    // Reads JSON into the plain values JsonValue holds: Dictionary<string, object>, List<object>,
    // string, long, double, bool and null.
    class BasicTypesConverter : JsonConverter<object>
    {
        public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case JsonTokenType.StartObject:
                    var map = new Dictionary<string, object>();
                    while (reader.Read() && reader.TokenType != JsonTokenType.EndObject)
                    {
                        string key = reader.GetString();
                        reader.Read();
                        map[key] = Read(ref reader, typeToConvert, options);
                    }
                    return map;
                case JsonTokenType.StartArray:
                    var list = new List<object>();
                    while (reader.Read() && reader.TokenType != JsonTokenType.EndArray)
                        list.Add(Read(ref reader, typeToConvert, options));
                    return list;
                case JsonTokenType.String: return reader.GetString();
                case JsonTokenType.Number: return reader.TryGetInt64(out long l) ? (object)l : reader.GetDouble();
                case JsonTokenType.True: return true;
                case JsonTokenType.False: return false;
                default: return null;
            }
        }

        public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, value, value?.GetType() ?? typeof(object), options);
        }
    }

    public partial class JsonValue
    {
        // Unwraps JsonValue wrappers (and, when recursive, those inside collections) to plain values.
        static object GetNativeObject(object obj, bool bRecursive)
        {
            while (obj is JsonValue value)
                obj = value.GetObject();
            return bRecursive ? ConvertFromGenericCollection<object>(obj, bRecursive) : obj;
        }
    }
}

namespace Autodesk.ADPDesktopSDK.Facets
{
    // A facet is a named group of fields that builds into the JSON the SDK receives.
    public abstract class Facet
    {
        protected readonly Dictionary<string, object> Fields = new Dictionary<string, object>();

        public virtual JsonValue Build()
        {
            return new JsonValue(new Dictionary<string, object>(Fields));
        }

        protected string Get(string name) => Fields.TryGetValue(name, out object v) ? v as string : null;
        protected void Set(string name, string value) => Fields[name] = value;
    }

    public class Product : Facet
    {
        public string ProductLineName { get => Get("product_line_name"); set => Set("product_line_name", value); }
        public string ProductReleaseId { get => Get("product_release_id"); set => Set("product_release_id", value); }
        public string ProductMasterId { get => Get("product_master_id"); set => Set("product_master_id", value); }
        public string ProductBuildId { get => Get("product_build_id"); set => Set("product_build_id", value); }
        public string ProductIdProvider { get => Get("product_id_provider"); set => Set("product_id_provider", value); }
        public string ProductName { get => Get("product_name"); set => Set("product_name", value); }
        public string ProductPlatform { get => Get("product_platform"); set => Set("product_platform", value); }
        public string ProductLocale { get => Get("product_locale"); set => Set("product_locale", value); }
    }

    public class User : Facet
    {
    }

    public class Component : Facet
    {
        public string ComponentName { get => Get("component_name"); set => Set("component_name", value); }
        public string ComponentType { get => Get("component_type"); set => Set("component_type", value); }

        public void SetComponentAttribute(string name, string value)
        {
            if (!(Fields.TryGetValue("component_attributes", out object a) && a is Dictionary<string, object> attributes))
                Fields["component_attributes"] = attributes = new Dictionary<string, object>();
            attributes[name] = value;
        }
    }

    public class Core : Facet
    {
        public enum TypeEnum { Event, Metric }

        [Flags]
        public enum ScopeEnum { User = 1, Product = 2, Session = 4, Platform = 8, Environment = 16 }

        readonly Dictionary<Type, Facet> facets = new Dictionary<Type, Facet>();

        public Core(JsonValue data)
        {
            if (data?.GetObject() is Dictionary<string, object> fields)
                foreach (var field in fields) Fields[field.Key] = field.Value;
        }

        public TypeEnum Type { get; set; }
        public ScopeEnum Scope { get; set; }

        public T Facet<T>() where T : Facet, new()
        {
            if (!facets.TryGetValue(typeof(T), out Facet facet))
                facets[typeof(T)] = facet = new T();
            return (T)facet;
        }

        public override JsonValue Build()
        {
            var json = new Dictionary<string, object>(Fields);
            json["type"] = Type.ToString().ToLowerInvariant();
            json["scope"] = Scope.ToString().ToLowerInvariant();
            foreach (var facet in facets)
                json[facet.Key.Name.ToLowerInvariant()] = facet.Value.Build().GetObject();
            return new JsonValue(json);
        }
    }
}
