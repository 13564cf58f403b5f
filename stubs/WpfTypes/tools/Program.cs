// Tool of stubs/WpfTypes: writes WpfTypes.cs, the shapes of the WPF types and members that the add-in assemblies
// name, read from the framework's reference assemblies (args: reference assembly folder, output file, add-in assemblies).
using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Reflection; using System.Text;
var refDir = args[0]; var lines = WpfRefs(args.Skip(2)).Select(l => l.Split(' ')).ToList(); var names = lines.Select(l => l[1]).Distinct().ToList(); var outFile = args[1];
var members = lines.Where(l => l[2] != "-").GroupBy(l => l[1]).ToDictionary(g => g.Key, g => g.Select(l => l[2]).ToHashSet());
var resolver = new PathAssemblyResolver(Directory.GetFiles(refDir, "*.dll"));
using var mlc = new MetadataLoadContext(resolver, "mscorlib");
var wpf = new[] { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml" }.Select(n => mlc.LoadFromAssemblyName(n)).ToList();
Type Find(string n) => wpf.Select(a => a.GetType(n)).FirstOrDefault(t => t != null);
const string NS = "throw new global::System.NotSupportedException(\"WPF does not run in the stand-in host\")";
var todo = new Queue<Type>(names.Select(Find).Where(t => t != null)); var done = new Dictionary<string, Type>();
bool IsWpf(Type t) => t != null && wpf.Contains(t.Assembly);
void Need(Type t) { if (t == null) return; if (t.HasElementType) { Need(t.GetElementType()); return; } if (t.IsGenericType) foreach (var a in t.GetGenericArguments()) Need(a); if (IsWpf(t) && !t.IsGenericParameter && !done.ContainsKey(t.FullName)) todo.Enqueue(t); }
string N(Type t) {
  if (t.IsByRef) return N(t.GetElementType());
  if (t.IsArray) return N(t.GetElementType()) + "[]";
  if (t.IsGenericParameter) return t.Name;
  if (t.IsGenericType) return "global::" + t.Namespace + "." + t.Name.Split('`')[0] + "<" + string.Join(", ", t.GetGenericArguments().Select(N)) + ">";
  if (t.FullName == "System.Void") return "void";
  return "global::" + t.FullName.Replace('+', '.');
}
string P(ParameterInfo p) => (p.ParameterType.IsByRef ? (p.IsOut ? "out " : "ref ") : "") + N(p.ParameterType) + " " + (string.IsNullOrEmpty(p.Name) ? "a" + p.Position : "@" + p.Name);
var decls = new List<(string ns, string text)>(); var texts = new Dictionary<string, string>();
while (todo.Count > 0) {
  var t = todo.Dequeue(); if (done.ContainsKey(t.FullName)) continue; done[t.FullName] = t;
  if (t.IsNested) { Need(t.DeclaringType); }
  var sb = new StringBuilder(); var name = t.Name.Split('`')[0];
  if (t.IsEnum) {
    var u = t.GetEnumUnderlyingType();
    sb.Append($"public enum {name} : {N(u)} {{ ");
    foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static)) sb.Append($"@{f.Name} = unchecked(({N(u)})({f.GetRawConstantValue()})), ");
    sb.Append("}");
  } else if (t.BaseType?.FullName == "System.MulticastDelegate") {
    var inv = t.GetMethod("Invoke"); foreach (var p in inv.GetParameters()) Need(p.ParameterType); Need(inv.ReturnType);
    sb.Append($"public delegate {N(inv.ReturnType)} {name}({string.Join(", ", inv.GetParameters().Select(P))});");
  } else if (t.IsInterface) {
    sb.Append($"public interface {name} {{ ");
    foreach (var m in t.GetMethods().Where(m => !m.IsSpecialName)) { foreach (var p in m.GetParameters()) Need(p.ParameterType); Need(m.ReturnType); sb.Append($"{N(m.ReturnType)} {m.Name}({string.Join(", ", m.GetParameters().Select(P))}); "); }
    foreach (var p in t.GetProperties()) { Need(p.PropertyType); sb.Append($"{N(p.PropertyType)} {p.Name} {{ {(p.CanRead ? "get; " : "")}{(p.CanWrite ? "set; " : "")}}} "); }
    foreach (var e in t.GetEvents()) { Need(e.EventHandlerType); sb.Append($"event {N(e.EventHandlerType)} {e.Name}; "); }
    sb.Append("}");
  } else if (t.IsValueType) {
    sb.Append($"public struct {name} {{ {Members(t)}}}");
  } else {
    var b = IsWpf(t.BaseType) ? " : " + N(t.BaseType) : ""; if (IsWpf(t.BaseType)) Need(t.BaseType);
    var ifaces = t.GetInterfaces().Where(IsWpf).Where(i => t.BaseType == null || !t.BaseType.GetInterfaces().Contains(i)).ToList();
    foreach (var i in ifaces) Need(i);
    var impl = "";
    foreach (var i in ifaces) {
      foreach (var m in i.GetMethods().Where(m => !m.IsSpecialName)) impl += $"{N(m.ReturnType)} {N(i)}.{m.Name}({string.Join(", ", m.GetParameters().Select(P))}) => throw new global::System.NotSupportedException(); ";
      foreach (var p in i.GetProperties()) impl += $"{N(p.PropertyType)} {N(i)}.{p.Name} {{ {(p.CanRead ? "get => throw new global::System.NotSupportedException(); " : "")}{(p.CanWrite ? "set => throw new global::System.NotSupportedException(); " : "")}}} ";
      foreach (var e in i.GetEvents()) impl += $"event {N(e.EventHandlerType)} {N(i)}.{e.Name} {{ add {{ }} remove {{ }} }} ";
    }
    impl += Members(t);
    var gen = t.IsGenericType ? "<" + string.Join(", ", t.GetGenericArguments().Select(a => a.Name)) + ">" : "";
    var all = (b + (ifaces.Count > 0 ? (b == "" ? " : " : ", ") + string.Join(", ", ifaces.Select(N)) : ""));
    sb.Append($"public {(t.IsAbstract && t.IsSealed ? "static " : t.IsAbstract ? "abstract " : "")}class {name}{gen}{all} {{ {impl}}}");
  }
  texts[t.FullName] = sb.ToString();
}
foreach (var t in done.Values.Where(t => t.IsNested).OrderByDescending(t => t.FullName.Count(c => c == '+'))) {
  var parent = texts[t.DeclaringType.FullName]; var at = parent.LastIndexOf('}');
  texts[t.DeclaringType.FullName] = parent.Substring(0, at) + texts[t.FullName] + " " + parent.Substring(at);
}
foreach (var t in done.Values.Where(t => !t.IsNested)) decls.Add((t.Namespace, texts[t.FullName]));
string Members(Type t)
{
  if (!members.TryGetValue(t.FullName, out var wantedNames)) return "";
  var o2 = new StringBuilder(); var name = t.Name.Split('`')[0];
  const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
  foreach (var c in t.GetConstructors(all).Where(c => !c.IsPrivate && wantedNames.Contains(".ctor"))) { foreach (var p in c.GetParameters()) Need(p.ParameterType); o2.Append($"{(c.IsFamily ? "protected" : "public")} {name}({string.Join(", ", c.GetParameters().Select(P))}) {{ {(t.IsValueType ? "" : NS + ";")} }} "); }
  if (t.IsValueType) return o2.ToString();
  foreach (var p in t.GetProperties(all).Where(p => wantedNames.Contains("get_" + p.Name) || wantedNames.Contains("set_" + p.Name))) {
    if (p.GetIndexParameters().Length > 0) continue;
    var acc = p.GetMethod ?? p.SetMethod; if (acc.IsPrivate) continue; Need(p.PropertyType);
    var st = acc.IsStatic; var mod = (acc.IsFamily ? "protected " : "public ") + (st ? "static " : "");
    o2.Append($"{mod}{N(p.PropertyType)} {p.Name} {{ {(p.CanRead ? (st ? $"get => default({N(p.PropertyType)}); " : $"get => {NS}; ") : "")}{(p.CanWrite ? (st ? "set { } " : $"set => {NS}; ") : "")}}} ");
  }
  foreach (var e in t.GetEvents(all).Where(e => wantedNames.Contains("add_" + e.Name) || wantedNames.Contains("remove_" + e.Name))) {
    Need(e.EventHandlerType); var st = e.AddMethod.IsStatic;
    o2.Append($"public {(st ? "static " : "")}event {N(e.EventHandlerType)} {e.Name} {{ add {(st ? "{ }" : "=> " + NS + ";")} remove {(st ? "{ }" : "=> " + NS + ";")} }} ");
  }
  foreach (var f in t.GetFields(all).Where(f => wantedNames.Contains(f.Name) && !f.IsPrivate)) {
    Need(f.FieldType);
    o2.Append($"public {(f.IsStatic ? "static " : "")}{(f.IsInitOnly ? "readonly " : "")}{N(f.FieldType)} {f.Name}; ");
  }
  foreach (var m in t.GetMethods(all).Where(m => !m.IsSpecialName && !m.IsPrivate && wantedNames.Contains(m.Name) && !m.IsGenericMethodDefinition)) {
    foreach (var p in m.GetParameters()) Need(p.ParameterType); Need(m.ReturnType);
    var mod = (m.IsFamily ? "protected " : "public ") + (m.IsStatic ? "static " : m.IsVirtual && !m.IsFinal ? "virtual " : "");
    var outs = string.Join(" ", m.GetParameters().Where(p => p.IsOut).Select(p => $"{(string.IsNullOrEmpty(p.Name) ? "a" + p.Position : "@" + p.Name)} = default;"));
    var body = m.IsStatic ? (m.ReturnType.FullName == "System.Void" ? "{ " + outs + " }" : "{ " + outs + $" return default({N(m.ReturnType)}); }}") : "=> " + NS + ";";
    o2.Append($"{mod}{N(m.ReturnType)} {m.Name}({string.Join(", ", m.GetParameters().Select(P))}) {body} ");
  }
  return o2.ToString();
}
var o = new StringBuilder();
o.AppendLine("// Stands in for WPF (PresentationFramework, PresentationCore, WindowsBase, System.Xaml), which Mono does not");
o.AppendLine("// have: the shapes of the WPF types that the add-ins name, so that their classes holding windows load");
o.AppendLine("// in the stand-in host. No window opens: a WPF member called here is missing. Written by a tool from the");
o.AppendLine("// framework's reference assemblies.");
o.AppendLine("#pragma warning disable CS0067, CS0108, CS0114");
foreach (var g in decls.GroupBy(d => d.ns).OrderBy(g => g.Key)) {
  o.AppendLine($"namespace {g.Key}"); o.AppendLine("{");
  foreach (var d in g.OrderBy(d => d.text)) o.AppendLine("    " + d.text);
  o.AppendLine("}");
}
File.WriteAllText(outFile, o.ToString());
Console.WriteLine($"{done.Count} types");

// The WPF types and members that the add-in assemblies name: "assembly type member" ("-" for the type itself).
static List<string> WpfRefs(IEnumerable<string> files)
{
  var wanted = new[] { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml" }; var result = new List<string>();
  foreach (var file in files) {
    using var pe = new System.Reflection.PortableExecutable.PEReader(File.OpenRead(file)); var md = System.Reflection.Metadata.PEReaderExtensions.GetMetadataReader(pe);
    string Name(System.Reflection.Metadata.TypeReferenceHandle h) { var tr = md.GetTypeReference(h); var ns = md.GetString(tr.Namespace); var n = md.GetString(tr.Name);
      if (tr.ResolutionScope.Kind == System.Reflection.Metadata.HandleKind.TypeReference) return Name((System.Reflection.Metadata.TypeReferenceHandle)tr.ResolutionScope) + "+" + n; return (ns.Length > 0 ? ns + "." : "") + n; }
    string Asm(System.Reflection.Metadata.TypeReferenceHandle h) { var tr = md.GetTypeReference(h); if (tr.ResolutionScope.Kind == System.Reflection.Metadata.HandleKind.TypeReference) return Asm((System.Reflection.Metadata.TypeReferenceHandle)tr.ResolutionScope);
      return tr.ResolutionScope.Kind == System.Reflection.Metadata.HandleKind.AssemblyReference ? md.GetString(md.GetAssemblyReference((System.Reflection.Metadata.AssemblyReferenceHandle)tr.ResolutionScope).Name) : ""; }
    foreach (var h in md.TypeReferences) if (wanted.Contains(Asm(h))) result.Add($"{Asm(h)} {Name(h)} -");
    foreach (var h in md.MemberReferences) {
      var mr = md.GetMemberReference(h);
      if (mr.Parent.Kind != System.Reflection.Metadata.HandleKind.TypeReference) continue;
      var p = (System.Reflection.Metadata.TypeReferenceHandle)mr.Parent;
      if (wanted.Contains(Asm(p))) result.Add($"{Asm(p)} {Name(p)} {md.GetString(mr.Name)}");
    }
  }
  return result.Distinct().OrderBy(l => l, StringComparer.Ordinal).ToList();
}
