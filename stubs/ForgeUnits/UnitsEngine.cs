// Stand-in for ForgeUnitsCLR.UnitsEngine, the managed face of the native units engine
// (ForgeUnits.Native.Wrapper.dll), which is not in the repository and can't be had.
// It loads unit definitions from JSON schemas (the units* resources of the BIM library),
// parses expressions with unit symbols and converts between units through their factors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ForgeUnitsCLR
{
    /// <summary>A unit symbol: the text written beside a value of its unit.</summary>
    public class Symbol
    {
        private readonly string typeId;
        private readonly string unit;
        private readonly PrefixOrSuffix prefixOrSuffix;

        public Symbol(string typeId, string unit, PrefixOrSuffix prefixOrSuffix)
        {
            this.typeId = typeId;
            this.unit = unit;
            this.prefixOrSuffix = prefixOrSuffix;
        }

        public string getTypeId() => typeId;

        public string getUnit() => unit;

        public PrefixOrSuffix getPrefixOrSuffix() => prefixOrSuffix;
    }

    /// <summary>
    /// Schema format (one JSON object per registered schema, every section optional):
    /// { "dimensions": [ "id" ],
    ///   "units": [ { "typeId", "name", "unitSystem",
    ///                "dimension": "id"                                  (primitive unit)
    ///              | "parentUnits": { "id": power }, "factor": number   (derived unit)
    ///              | "parentUnit": "id", "offset": number } ],          (absolute unit)
    ///   "symbols": [ { "typeId", "unit", "text", "placement", "space" } ] }
    /// A value v of a unit is v * scale + offset in the primitive units it rests on.
    /// </summary>
    public class UnitsEngine
    {
        private readonly Dictionary<string, Dimension> dimensions = new Dictionary<string, Dimension>();
        private readonly Dictionary<string, Unit> units = new Dictionary<string, Unit>();
        private readonly Dictionary<string, Symbol> symbols = new Dictionary<string, Symbol>();
        private readonly Dictionary<string, Resolved> resolved = new Dictionary<string, Resolved>();

        private class Resolved
        {
            public double Scale = 1.0;
            public double Offset;
            public Dictionary<string, int> Dims = new Dictionary<string, int>();
        }

        public void registerSchema(string json)
        {
            var schema = JObject.Parse(json);
            foreach (var dim in (schema["dimensions"] as JArray) ?? new JArray())
                dimensions[(string)dim] = new Dimension((string)dim, SchemaFormat.ForgeDataSchema_2_0_0);

            foreach (JObject u in (schema["units"] as JArray) ?? new JArray())
            {
                var typeId = (string)u["typeId"] ?? throw new ValidationException("Unit without typeId");
                var name = (string)u["name"] ?? typeId;
                var system = (string)u["unitSystem"] == "Imperial" ? UnitSystem.Imperial : UnitSystem.Metric;
                Unit unit;
                if (u["dimension"] != null)
                {
                    var dimId = (string)u["dimension"];
                    if (!dimensions.TryGetValue(dimId, out var dim))
                        dimensions[dimId] = dim = new Dimension(dimId, SchemaFormat.ForgeDataSchema_2_0_0);
                    unit = new Unit(typeId, name, system, new PrimitiveUnitComponent(dim), SchemaFormat.ForgeDataSchema_2_0_0);
                }
                else if (u["parentUnit"] != null)
                {
                    var absolute = new AbsoluteUnitComponent((string)u["parentUnit"], (double?)u["offset"] ?? 0.0);
                    unit = new Unit(typeId, name, system, absolute, SchemaFormat.ForgeDataSchema_2_0_0);
                }
                else
                {
                    var powers = ((u["parentUnits"] as JObject) ?? new JObject()).Properties()
                        .ToDictionary(p => p.Name, p => (int)p.Value);
                    var factor = new FactorComponent((double?)u["factor"] ?? 1.0, new Dictionary<string, int>());
                    unit = new Unit(typeId, name, system, new DerivedUnitComponent(powers, factor), SchemaFormat.ForgeDataSchema_2_0_0);
                }
                units[typeId] = unit;
            }

            foreach (JObject s in (schema["symbols"] as JArray) ?? new JArray())
            {
                var placement = (string)s["placement"] == "Prefix" ? Placement.Prefix : Placement.Suffix;
                var text = new PrefixOrSuffix((string)s["text"], placement, (bool?)s["space"] ?? false);
                symbols[(string)s["typeId"]] = new Symbol((string)s["typeId"], (string)s["unit"], text);
            }
            resolved.Clear();
        }

        /// <summary>Resolves every unit down to its primitive units; throws on a missing parent.</summary>
        public void resolveSchemas()
        {
            foreach (var id in units.Keys.ToList())
                Resolve(id, new HashSet<string>());
            foreach (var s in symbols.Values)
                FindUnit(s.getUnit());
        }

        public Dictionary<string, Symbol> getSymbols(string unitTypeId)
        {
            var unit = FindUnit(unitTypeId);
            return symbols.Values.Where(s => FindUnit(s.getUnit()) == unit).ToDictionary(s => s.getTypeId());
        }

        public bool areUnitsConvertible(string fromUnit, string toUnit)
        {
            return SameDims(Resolve(FindUnit(fromUnit).getTypeId(), new HashSet<string>()).Dims,
                            Resolve(FindUnit(toUnit).getTypeId(), new HashSet<string>()).Dims);
        }

        public double convert(double value, string sourceUnit, string targetUnit)
        {
            if (!areUnitsConvertible(sourceUnit, targetUnit))
                throw new IncompatibleUnitsException($"'{sourceUnit}' cannot be converted to '{targetUnit}'");
            var from = Resolve(FindUnit(sourceUnit).getTypeId(), new HashSet<string>());
            var to = Resolve(FindUnit(targetUnit).getTypeId(), new HashSet<string>());
            return (value * from.Scale + from.Offset - to.Offset) / to.Scale;
        }

        public string stringifyFixedPoint(double value, int precision, string symbolTypeId, bool removeTrailingZeros)
        {
            if (symbolTypeId == null || !symbols.TryGetValue(symbolTypeId, out var symbol))
                throw new UnrecognizedIdentifierException($"Unknown symbol '{symbolTypeId}'");
            var text = value.ToString("F" + precision, CultureInfo.InvariantCulture);
            if (removeTrailingZeros && text.Contains("."))
                text = text.TrimEnd('0').TrimEnd('.');
            var ps = symbol.getPrefixOrSuffix();
            var space = ps.hasSpace() ? " " : "";
            return ps.getPlacement() == Placement.Prefix ? ps.getText() + space + text : text + space + ps.getText();
        }

        /// <summary>
        /// Parses an expression such as "2 ft", "1 m + 30 cm", "2' 6\"", "(3 + 2) * 4 mm" and returns
        /// its value in the target unit. Numbers without a symbol are taken in the target unit.
        /// </summary>
        public double parse(string targetUnit, string expression)
        {
            var target = Resolve(FindUnit(targetUnit).getTypeId(), new HashSet<string>());
            var parser = new Parser(this, expression, target);
            var q = parser.ParseExpression();
            parser.ExpectEnd();
            if (q.Bare)
                return q.Value;
            if (!SameDims(q.Dims, target.Dims))
                throw new IncompatibleUnitsException($"'{expression}' is not convertible to '{targetUnit}'");
            return (q.Value - target.Offset) / target.Scale;
        }

        private Unit FindUnit(string typeId)
        {
            if (typeId != null && units.TryGetValue(typeId, out var unit))
                return unit;
            throw new UnrecognizedIdentifierException($"Unknown unit '{typeId}'");
        }

        private Resolved Resolve(string typeId, HashSet<string> visiting)
        {
            if (resolved.TryGetValue(typeId, out var r))
                return r;
            if (!visiting.Add(typeId))
                throw new ValidationException($"Unit '{typeId}' is defined through itself");
            var unit = FindUnit(typeId);
            r = new Resolved();
            if (unit.getPrimitiveUnitComponent() != null)
            {
                r.Dims[unit.getPrimitiveUnitComponent().getDimension().getTypeId()] = 1;
            }
            else if (unit.getAbsoluteUnitComponent() != null)
            {
                var parent = Resolve(FindUnit(unit.getAbsoluteUnitComponent().getParentUnit()).getTypeId(), visiting);
                r.Scale = parent.Scale;
                r.Offset = unit.getAbsoluteUnitComponent().getOffset() * parent.Scale + parent.Offset;
                r.Dims = new Dictionary<string, int>(parent.Dims);
            }
            else
            {
                var derived = unit.getDerivedUnitComponent();
                r.Scale = derived.getFactorComponent().getFactor();
                foreach (var kv in derived.getParentUnitPowers())
                {
                    var parent = Resolve(FindUnit(kv.Key).getTypeId(), visiting);
                    r.Scale *= Math.Pow(parent.Scale, kv.Value);
                    AddDims(r.Dims, parent.Dims, kv.Value);
                }
            }
            resolved[typeId] = r;
            return r;
        }

        private static void AddDims(Dictionary<string, int> into, Dictionary<string, int> dims, int power)
        {
            foreach (var d in dims)
            {
                into.TryGetValue(d.Key, out var p);
                if (p + d.Value * power == 0) into.Remove(d.Key);
                else into[d.Key] = p + d.Value * power;
            }
        }

        private static bool SameDims(Dictionary<string, int> a, Dictionary<string, int> b)
        {
            return a.Count == b.Count && a.All(kv => b.TryGetValue(kv.Key, out var p) && p == kv.Value);
        }

        /// <summary>A parsed value in primitive units; Bare when it carries no unit yet.</summary>
        private class Quantity
        {
            public double Value;
            public Dictionary<string, int> Dims = new Dictionary<string, int>();
            public bool Bare;
        }

        private class Parser
        {
            private readonly UnitsEngine engine;
            private readonly string text;
            private readonly Resolved target;
            private int pos;

            public Parser(UnitsEngine engine, string text, Resolved target)
            {
                this.engine = engine;
                this.text = text;
                this.target = target;
            }

            public Quantity ParseExpression()
            {
                var left = ParseTerm();
                while (true)
                {
                    SkipSpaces();
                    if (Peek('+') || Peek('-'))
                    {
                        var sign = text[pos++] == '-' ? -1 : 1;
                        left = Add(left, ParseTerm(), sign);
                    }
                    else if (!left.Bare && pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                        left = Add(left, ParseTerm(), 1); // "2' 6\"" reads as 2' + 6"
                    else
                        return left;
                }
            }

            public void ExpectEnd()
            {
                SkipSpaces();
                if (pos < text.Length)
                    throw new ParseException($"Unexpected '{text.Substring(pos)}' in '{text}'");
            }

            private Quantity ParseTerm()
            {
                var left = ParseUnary();
                while (true)
                {
                    SkipSpaces();
                    if (!Peek('*') && !Peek('/'))
                        return left;
                    var divide = text[pos++] == '/';
                    var right = ParseUnary();
                    if (divide && right.Value == 0.0)
                        throw new ParseException($"Division by zero in '{text}'");
                    var q = new Quantity { Value = divide ? left.Value / right.Value : left.Value * right.Value, Bare = left.Bare && right.Bare };
                    AddDims(q.Dims, left.Dims, 1);
                    AddDims(q.Dims, right.Dims, divide ? -1 : 1);
                    left = q;
                }
            }

            private Quantity ParseUnary()
            {
                SkipSpaces();
                if (Peek('-') || Peek('+'))
                {
                    var negative = text[pos++] == '-';
                    var q = ParseUnary();
                    if (negative) q.Value = -q.Value;
                    return q;
                }
                Quantity value;
                if (Peek('('))
                {
                    pos++;
                    value = ParseExpression();
                    SkipSpaces();
                    if (!Peek(')'))
                        throw new ParseException($"Missing ')' in '{text}'");
                    pos++;
                }
                else
                {
                    value = new Quantity { Value = ParseNumber(), Bare = true };
                }
                return ApplySymbol(value);
            }

            private double ParseNumber()
            {
                SkipSpaces();
                var start = pos;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                    pos++;
                if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E') && pos > start
                    && pos + 1 < text.Length && (char.IsDigit(text[pos + 1]) || text[pos + 1] == '-' || text[pos + 1] == '+'))
                {
                    pos += 2;
                    while (pos < text.Length && char.IsDigit(text[pos]))
                        pos++;
                }
                if (!double.TryParse(text.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    throw new ParseException($"A number is expected at '{text.Substring(start)}' in '{text}'");
                return number;
            }

            /// <summary>Reads a unit symbol after a value, if one follows, and gives the value that unit.</summary>
            private Quantity ApplySymbol(Quantity value)
            {
                SkipSpaces();
                if (pos >= text.Length || char.IsDigit(text[pos]) || "+-*/().".IndexOf(text[pos]) >= 0)
                    return value;
                var match = engine.symbols.Values
                    .Select(s => s.getPrefixOrSuffix().getText())
                    .Where(t => !string.IsNullOrEmpty(t) && string.CompareOrdinal(text, pos, t, 0, t.Length) == 0
                                && (pos + t.Length >= text.Length || !char.IsLetter(text[pos + t.Length]) || !char.IsLetter(t[t.Length - 1])))
                    .OrderByDescending(t => t.Length).FirstOrDefault();
                if (match == null)
                {
                    var end = pos;
                    while (end < text.Length && !char.IsWhiteSpace(text[end]) && !char.IsDigit(text[end]) && "+-*/()".IndexOf(text[end]) < 0)
                        end++;
                    throw new UnrecognizedIdentifierException($"Unknown unit symbol '{text.Substring(pos, end - pos)}' in '{text}'");
                }
                if (!value.Bare)
                    throw new ParseException($"Two units for one value in '{text}'");
                pos += match.Length;
                var symbol = engine.symbols.Values.First(s => s.getPrefixOrSuffix().getText() == match);
                var unit = engine.Resolve(engine.FindUnit(symbol.getUnit()).getTypeId(), new HashSet<string>());
                return new Quantity { Value = value.Value * unit.Scale + unit.Offset, Dims = new Dictionary<string, int>(unit.Dims) };
            }

            private void SkipSpaces()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                    pos++;
            }

            private bool Peek(char c) => pos < text.Length && text[pos] == c;

            private Quantity Add(Quantity left, Quantity right, int sign)
            {
                if (left.Bare && right.Bare)
                    return new Quantity { Value = left.Value + sign * right.Value, Bare = true };
                left = InTarget(left);
                right = InTarget(right);
                if (!SameDims(left.Dims, right.Dims))
                    throw new IncompatibleUnitsException($"Values of different kinds are added in '{text}'");
                return new Quantity { Value = left.Value + sign * right.Value, Dims = left.Dims };
            }

            private Quantity InTarget(Quantity q)
            {
                return q.Bare ? new Quantity { Value = q.Value * target.Scale, Dims = new Dictionary<string, int>(target.Dims) } : q;
            }
        }
    }
}
