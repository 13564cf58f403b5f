// Part of the stand-in host (stands in for the host program): parameters with units and expressions,
// the units of measure that convert and evaluate them, and the reference keys that name an entity of
// a document (the entity's path as bytes) and bind back to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace InventorHost
{
    public partial class Parameters : Items<Parameter>, Inventor.Parameters
    {
        [System.Runtime.CompilerServices.IndexerName("_Item")]
        public Parameter this[object Index] => Index is int i ? list[i - 1] : list.FirstOrDefault(p => p.Name == (string)Index) ?? throw new ArgumentException("No parameter " + Index);

        internal void Add(Parameter parameter) => list.Add(parameter);

        internal double Resolve(string name) => (double)(list.FirstOrDefault(p => p.Name == name) ?? throw new FormatException("No parameter " + name)).Value;
    }

    public partial class Parameter : Inventor.Parameter
    {
        private readonly ComponentDefinition owner;
        private readonly UnitsOfMeasure units;
        private string expression;

        public Parameter(ComponentDefinition owner, ParameterData data, UnitsOfMeasure units)
        {
            this.owner = owner;
            this.units = units;
            Data = data;
            expression = data.Expression;
        }

        internal ParameterData Data { get; }

        public string Name => Data.Name;

        public string Units => Data.Units;

        public object Parent => owner.Doc;

        public bool IsKey => Data.IsKey;

        public Inventor.ExpressionList ExpressionList => new ExpressionList(Data.ExpressionList);

        public Inventor.ParameterTypeEnum ParameterType => Data.Kind == "user" ? Inventor.ParameterTypeEnum.kUserParameter : Inventor.ParameterTypeEnum.kModelParameter;

        public Inventor.ObjectTypeEnum Type => Data.Kind == "user" ? Inventor.ObjectTypeEnum.kUserParameterObject : Inventor.ObjectTypeEnum.kModelParameterObject;

        /// <summary>Setting an expression checks it first: a bad one is refused and the old one stays.</summary>
        public string Expression
        {
            get => expression;
            set
            {
                units.GetValueFromExpression(value, Units, owner.ParameterList.Resolve);
                expression = value;
                Data.Expression = value;
                owner.Doc.Dirty = true;
            }
        }

        /// <summary>The value in database units (cm, rad, kg, s); a unitless parameter gives its number.</summary>
        public object Value => units.GetValueFromExpression(expression, Units, owner.ParameterList.Resolve);

        /// <summary>
        /// Same as Value in this stub. In Inventor, ModelValue follows the parameter's
        /// ModelValueType (nominal, upper, lower or median tolerance) and can differ from Value.
        /// </summary>
        public object ModelValue => Value;

        public Inventor.ParametersEnumerator DrivenBy => new ParametersEnumerator(owner.ParameterList.List.Where(p => p != this && expression.Contains(p.Name)));

        public override string ToString() => $"{Name} = {expression} ({Units})";
    }

    /// <summary>The values a parameter may take, as its model file lists them (none for a free value).</summary>
    public partial class ExpressionList : Inventor.ExpressionList
    {
        private readonly string[] expressions;

        public ExpressionList(IEnumerable<string> expressions) => this.expressions = expressions?.ToArray() ?? new string[0];

        public int Count => expressions.Length;

        public string[] GetExpressionList() => expressions.ToArray();
    }

    public partial class ParametersEnumerator : Items<Parameter>, Inventor.ParametersEnumerator
    {
        public ParametersEnumerator(IEnumerable<Parameter> parameters) : base(parameters) { }
    }

    public partial class UnitsOfMeasure : Inventor.UnitsOfMeasure
    {
        // name -> (kind, factor to the database unit of that kind)
        private static readonly Dictionary<string, (string Kind, double Factor, Inventor.UnitsTypeEnum Type)> table = new Dictionary<string, (string, double, Inventor.UnitsTypeEnum)>
        {
            ["cm"] = ("length", 1, Inventor.UnitsTypeEnum.kCentimeterLengthUnits),
            ["mm"] = ("length", 0.1, Inventor.UnitsTypeEnum.kMillimeterLengthUnits),
            ["dm"] = ("length", 10, Inventor.UnitsTypeEnum.kDecimeterLengthUnits),
            ["m"] = ("length", 100, Inventor.UnitsTypeEnum.kMeterLengthUnits),
            ["in"] = ("length", 2.54, Inventor.UnitsTypeEnum.kInchLengthUnits),
            ["ft"] = ("length", 30.48, Inventor.UnitsTypeEnum.kFootLengthUnits),
            ["rad"] = ("angle", 1, Inventor.UnitsTypeEnum.kRadianAngleUnits),
            ["deg"] = ("angle", Math.PI / 180, Inventor.UnitsTypeEnum.kDegreeAngleUnits),
            ["kg"] = ("mass", 1, Inventor.UnitsTypeEnum.kKilogramMassUnits),
            ["g"] = ("mass", 0.001, Inventor.UnitsTypeEnum.kGramMassUnits),
            ["lbmass"] = ("mass", 0.45359237, Inventor.UnitsTypeEnum.kLbMassMassUnits),
            ["s"] = ("time", 1, Inventor.UnitsTypeEnum.kSecondTimeUnits),
            ["min"] = ("time", 60, Inventor.UnitsTypeEnum.kMinuteTimeUnits),
            ["ul"] = ("unitless", 1, Inventor.UnitsTypeEnum.kUnitlessUnits),
        };

        public string LengthUnitsName { get; set; } = "mm";

        public Inventor.UnitsTypeEnum LengthUnits => table[LengthUnitsName].Type;

        /// <summary>
        /// Fixed at degrees, with no setter, in this stub, as mass and time are fixed just below.
        /// Inventor's UnitsOfMeasure lets AngleUnits, MassUnits and TimeUnits be read and set for
        /// the document.
        /// </summary>
        public Inventor.UnitsTypeEnum AngleUnits => Inventor.UnitsTypeEnum.kDegreeAngleUnits;

        public Inventor.UnitsTypeEnum MassUnits => Inventor.UnitsTypeEnum.kKilogramMassUnits;

        public Inventor.UnitsTypeEnum TimeUnits => Inventor.UnitsTypeEnum.kSecondTimeUnits;

        public int LengthDisplayPrecision { get; set; } = 3;

        public int AngleDisplayPrecision { get; set; } = 2;

        private static string Name(object units) => units switch
        {
            null => "ul",
            Inventor.UnitsTypeEnum t => table.FirstOrDefault(p => p.Value.Type == t).Key ?? throw new ArgumentException("No unit " + t),
            string s when s.Length == 0 => "ul",
            string s when table.ContainsKey(s) => s,
            string s when Enum.TryParse(s, out Inventor.UnitsTypeEnum t) => Name(t),
            _ => throw new ArgumentException("No unit " + units),
        };

        public Inventor.UnitsTypeEnum GetTypeFromString(string UnitsString) => table[Name(UnitsString)].Type;

        public string GetStringFromType(Inventor.UnitsTypeEnum UnitsType) => Name(UnitsType);

        public string GetDatabaseUnitsFromExpression(string Expression, string UnitsSpecifier) => GetDatabaseUnitsFromExpression(Expression, (object)UnitsSpecifier);

        public string GetDatabaseUnitsFromExpression(string Expression, object UnitsSpecifier)
        {
            var kind = table[Name(UnitsSpecifier)].Kind;
            return table.First(p => p.Value.Kind == kind && p.Value.Factor == 1).Key;
        }

        public double ConvertUnits(object Value, object InputUnits, object OutputUnits)
        {
            var a = table[Name(InputUnits)];
            var b = table[Name(OutputUnits)];
            if (a.Kind != b.Kind) throw new ArgumentException($"Cannot convert {a.Kind} to {b.Kind}");
            return Round(Convert.ToDouble(Value, CultureInfo.InvariantCulture) * a.Factor / b.Factor);
        }

        /// <summary>15 significant digits, as the host keeps them: 6 mm reads back as 6, not 6.0000000000000009.</summary>
        private static double Round(double value) => double.Parse(value.ToString("G15", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

        /// <summary>
        /// Only + - * / and parentheses over numbers, units in the table and parameter names are
        /// understood here. Inventor also evaluates functions such as sin or sqrt and constants
        /// such as PI, which give FormatException in this stub.
        /// </summary>
        public object GetValueFromExpression(string Expression, object UnitsSpecifier) => GetValueFromExpression(Expression, UnitsSpecifier, n => throw new FormatException("No parameter " + n));

        /// <summary>
        /// Evaluates + - * / ( ) over numbers that may carry a unit and over parameter names; a bare
        /// number is a factor, and an expression of bare numbers only is in the given units. The result
        /// is in database units.
        /// </summary>
        internal double GetValueFromExpression(string expression, object units, Func<string, double> parameter)
        {
            if (string.IsNullOrWhiteSpace(expression)) throw new FormatException("Empty expression");
            var defaultUnit = table[Name(units)];
            int pos = 0;
            bool dimensioned = false;
            string s = expression;
            void Skip() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }
            double Sum()
            {
                double v = Product();
                for (Skip(); pos < s.Length && (s[pos] == '+' || s[pos] == '-'); Skip())
                {
                    char op = s[pos++];
                    double r = Product();
                    v = op == '+' ? v + r : v - r;
                }
                return v;
            }
            double Product()
            {
                double v = Atom();
                for (Skip(); pos < s.Length && (s[pos] == '*' || s[pos] == '/'); Skip())
                {
                    char op = s[pos++];
                    double r = Atom();
                    if (op == '/' && r == 0) throw new FormatException("Division by zero in " + s);
                    v = op == '*' ? v * r : v / r;
                }
                return v;
            }
            double Atom()
            {
                Skip();
                if (pos >= s.Length) throw new FormatException("Expression ends early: " + s);
                if (s[pos] == '-') { pos++; return -Atom(); }
                if (s[pos] == '(')
                {
                    pos++;
                    double v = Sum();
                    Skip();
                    if (pos >= s.Length || s[pos] != ')') throw new FormatException("Missing ) in " + s);
                    pos++;
                    return v;
                }
                int start = pos;
                if (char.IsDigit(s[pos]) || s[pos] == '.')
                {
                    while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                    double n = double.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture);
                    Skip();
                    int u = pos;
                    while (pos < s.Length && char.IsLetter(s[pos])) pos++;
                    var unit = s.Substring(u, pos - u);
                    if (unit.Length == 0) return n;
                    if (!table.TryGetValue(unit, out var t)) throw new FormatException($"No unit '{unit}' in {s}");
                    dimensioned = true;
                    return n * t.Factor;
                }
                if (char.IsLetter(s[pos]) || s[pos] == '_')
                {
                    while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || s[pos] == '_')) pos++;
                    dimensioned = true;
                    return parameter(s.Substring(start, pos - start));
                }
                throw new FormatException($"Unexpected '{s[pos]}' in {s}");
            }
            double result = Sum();
            Skip();
            if (pos != s.Length) throw new FormatException($"Unexpected '{s.Substring(pos)}' in {s}");
            return Round(dimensioned ? result : result * defaultUnit.Factor);
        }
    }

    /// <summary>Reference keys are an entity's kind and path in its document, as UTF-8 bytes.</summary>
    public partial class ReferenceKeyManager : Inventor.ReferenceKeyManager
    {
        private readonly HostDocument document;
        private int contexts;

        public ReferenceKeyManager(HostDocument document) => this.document = document;

        /// <summary>
        /// Keys here are the readable text of the entity's kind and path. Inventor's reference keys
        /// are opaque bytes whose layout an add-in cannot read.
        /// </summary>
        internal static byte[] Key(string path) => Encoding.UTF8.GetBytes(path);

        public int CreateKeyContext() => ++contexts;

        /// <summary>
        /// Only the context number is kept in the array here. Inventor's context array carries the
        /// data needed to bind keys again in a later session.
        /// </summary>
        public void SaveContextToArray(int KeyContext, ref byte[] ContextArray) => ContextArray = BitConverter.GetBytes(KeyContext);

        public int LoadContextFromArray(ref byte[] ContextArray) => ContextArray != null && ContextArray.Length >= 4 ? BitConverter.ToInt32(ContextArray, 0) : CreateKeyContext();

        public string KeyToString(ref byte[] ReferenceKey) => Convert.ToBase64String(ReferenceKey);

        public void StringToKey(string ReferenceKey, ref byte[] Key) => Key = Convert.FromBase64String(ReferenceKey);

        /// <summary>
        /// KeyContext is ignored and MatchType is always kUniqueSolution in this stub. Inventor
        /// resolves the key within the given context and can report other match types when the
        /// entity has changed.
        /// </summary>
        public object BindKeyToObject(ref byte[] ReferenceKey, int KeyContext, out object MatchType)
        {
            var text = Encoding.UTF8.GetString(ReferenceKey ?? new byte[0]);
            int colon = text.IndexOf(':');
            if (colon < 0) throw new ArgumentException("Not a reference key of this host");
            MatchType = Inventor.SolutionNatureEnum.kUniqueSolution;
            return document.FindEntity(text.Substring(0, colon), text.Substring(colon + 1));
        }
    }
}
