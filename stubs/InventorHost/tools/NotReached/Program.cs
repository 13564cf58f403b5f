// Tool of the stand-in host: writes NotReached.cs, the interface members that no add-in reaches, from the
// compiler's CS0535 list (args: interop assembly, build log, output file).
using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Reflection; using System.Text; using System.Text.RegularExpressions;
var asm = Assembly.LoadFrom(args[0]);
var log = File.ReadAllLines(args[1]);
var outPath = args[2];
var rx = new Regex(@"error CS0535: '([\w\.]+)' does not implement interface member '(.+?)'(?: \[|$)");
var byClass = new SortedDictionary<string, SortedSet<string>>();
foreach (var line in log) {
  var m = rx.Match(line); if (!m.Success) continue;
  var cls = m.Groups[1].Value; var sig = m.Groups[2].Value;
  if (!byClass.TryGetValue(cls, out var set)) byClass[cls] = set = new SortedSet<string>();
  set.Add(sig);
}
string T(Type t) {
  if (t.IsByRef) return T(t.GetElementType());
  if (t.IsArray) return T(t.GetElementType()) + "[]";
  if (t.IsGenericType) return "Inventor." + t.Name.Split('`')[0] + "<" + string.Join(", ", t.GetGenericArguments().Select(T)) + ">";
  var map = new Dictionary<Type,string>{{typeof(void),"void"},{typeof(object),"object"},{typeof(string),"string"},{typeof(int),"int"},{typeof(double),"double"},{typeof(bool),"bool"},{typeof(byte),"byte"},{typeof(short),"short"},{typeof(long),"long"},{typeof(float),"float"}};
  foreach (var kv in map) if (kv.Key.FullName == t.FullName) return kv.Value;
  return t.FullName.Replace('+', '.');
}
string P(ParameterInfo p) => (p.ParameterType.IsByRef ? (p.IsOut ? "out " : "ref ") : "") + T(p.ParameterType) + " " + (p.Name ?? "arg" + p.Position);
string PSig(ParameterInfo p) => (p.ParameterType.IsByRef ? (p.IsOut ? "out " : "ref ") : "") + T(p.ParameterType);
List<string> SplitArgs(string s) {
  var r = new List<string>(); int depth = 0; var cur = new StringBuilder();
  foreach (var c in s) { if (c == '<' || c == '[') depth++; if (c == '>' || c == ']') depth--; if (c == ',' && depth == 0) { r.Add(cur.ToString().Trim()); cur.Clear(); } else cur.Append(c); }
  if (cur.ToString().Trim().Length > 0) r.Add(cur.ToString().Trim()); return r;
}
string Norm(string s) => Regex.Replace(s.Replace("Inventor.", "").Replace("stdole.", "").Replace("System.", "").Replace("dynamic", "object"), @"\s+", "");
var sb = new StringBuilder();
sb.AppendLine("// Part of the stand-in host (stands in for the host program): the interface members that no add-in");
sb.AppendLine("// reaches, written by a tool from the compiler's list: each member throws NotSupportedException plainly;");
sb.AppendLine("// an event is kept so that an add-in may subscribe, and this host never raises it.");
sb.AppendLine("#pragma warning disable CS0067");
sb.AppendLine("namespace InventorHost");
sb.AppendLine("{");
bool firstCls = true;
foreach (var (cls, sigs) in byClass) {
  if (!firstCls) sb.AppendLine(); firstCls = false;
  sb.AppendLine($"    public partial class {cls.Substring(cls.LastIndexOf('.') + 1)}");
  sb.AppendLine("    {");
  foreach (var sig in sigs) {
    string head = sig, argText = null;
    int paren = sig.IndexOf('('), brack = sig.IndexOf(".this[");
    if (brack >= 0) { head = sig.Substring(0, brack) + ".this"; argText = sig.Substring(brack + 6, sig.Length - brack - 7); }
    else if (paren >= 0) { head = sig.Substring(0, paren); argText = sig.Substring(paren + 1, sig.Length - paren - 2); }
    var dot = head.LastIndexOf('.'); var ifaceName = head.Substring(0, dot); var name = head.Substring(dot + 1);
    if (!ifaceName.StartsWith("Inventor.")) ifaceName = "Inventor." + ifaceName;
    var iface = asm.GetType(ifaceName) ?? throw new Exception("no type " + ifaceName);
    var args0 = argText == null ? null : SplitArgs(argText).Select(Norm).ToList();
    var thr = $"throw new System.NotSupportedException(\"{ifaceName}.{name} is not in the stand-in host\")";
    if (name == "this") {
      var p = iface.GetProperties().First(x => x.GetIndexParameters().Length == args0.Count && x.GetIndexParameters().Select(PSig).Select(Norm).SequenceEqual(args0));
      var acc = (p.CanRead ? $"get => {thr}; " : "") + (p.CanWrite ? $"set => {thr}; " : "");
      sb.AppendLine($"        {T(p.PropertyType)} {ifaceName}.this[{string.Join(", ", p.GetIndexParameters().Select(P))}] {{ {acc}}}");
    } else if (argText != null) {
      var mi = iface.GetMethods().First(x => x.Name == name && x.GetParameters().Length == args0.Count && x.GetParameters().Select(PSig).Select(Norm).SequenceEqual(args0));
      sb.AppendLine($"        {T(mi.ReturnType)} {ifaceName}.{name}({string.Join(", ", mi.GetParameters().Select(P))}) => {thr};");
    } else if (iface.GetEvent(name) is EventInfo ev) {
      sb.AppendLine($"        public event {T(ev.EventHandlerType)} {name};");
    } else {
      var p = iface.GetProperty(name);
      var acc = (p.CanRead ? $"get => {thr}; " : "") + (p.CanWrite ? $"set => {thr}; " : "");
      sb.AppendLine($"        {T(p.PropertyType)} {ifaceName}.{name} {{ {acc}}}");
    }
  }
  sb.AppendLine("    }");
}
sb.AppendLine("}");
File.WriteAllText(outPath, sb.ToString());
Console.WriteLine($"{byClass.Count} classes, {byClass.Sum(k => k.Value.Count)} members");
