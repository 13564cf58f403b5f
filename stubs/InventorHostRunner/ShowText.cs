// Stands in for what the host program shows its user: the stand-in host's state as text (ribbon,
// browser tree, attribute sets, parameters, client graphics, events raised, environment, selection,
// dockable windows), since nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using InventorHost;

namespace InventorHostRunner
{
    public sealed class ShowText
    {
        private readonly Application host;

        public ShowText(Application host) => this.host = host;

        private HostDocument Active => host.Documents.Active;

        private ComponentDefinition Definition => Active?.ModelDefinition;

        public List<string> Render(string what)
        {
            switch (what)
            {
                case "ribbon": return Ribbon(host.UserInterfaceManager.ActiveRibbon);
                case "ribbons":
                    var all = host.UserInterfaceManager.RibbonList.List.Where(r => r.Tabs.Count > 0).SelectMany(Ribbon).ToList();
                    return all.Count > 0 ? all : new List<string> { "(no add-in tabs)" };
                case "model": return Model();
                case "browser": return Browser();
                case "attributes": return Attributes();
                case "parameters": return Definition?.ParameterList.List.Select(p => $"{p.Name} = {p.Expression} [{p.Units}] -> {p.Value}").ToList() ?? NoDocument();
                case "graphics": return Graphics();
                case "events": // each event once, in the order first raised, with how often it was raised
                    return host.Log.Where(l => l.StartsWith("event ")).GroupBy(l => l.Substring(6)).Select(g => g.Key + (g.Count() > 1 ? $" (x{g.Count()})" : "")).ToList();
                case "environment": return new List<string> { ((InventorHost.Environment)host.UserInterfaceManager.ActiveEnvironment).InternalName };
                case "selection": return Active == null ? NoDocument() : ((SelectSet)Active.SelectSet).List.Select(o => o.ToString()).ToList();
                case "windows": return host.UserInterfaceManager.Windows.List.Select(w => $"{w.InternalName} '{w.Title}' {(w.Visible ? "shown" : "hidden")} {w.DockingState}")
                    .Concat(host.CommandManager.Toolbars.Select(t => $"mini toolbar {(t.Visible ? "shown" : "hidden")}: {string.Join(", ", t.ControlList.List.Select(e => $"{e.DisplayName} = {e.Value}"))}"))
                    .Concat(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => Session.Browser(f) != null)
                        .Select(f => $"browser window '{f.Text}' at {(Session.Browser(f) is System.Windows.Forms.WebBrowser page ? page.Url : ((dynamic)Session.Browser(f)).Source)} {f.Width}x{f.Height} {(f.Visible ? "shown" : "hidden")}")).ToList();
                case "documents": return host.Documents.List.Select(d => $"{d.DisplayName} {d.DocumentType}{(d == Active ? " (active)" : "")}{(d.Dirty ? " (changed)" : "")}").ToList();
                default: throw new ArgumentException("show ribbon|ribbons|model|browser|attributes|parameters|graphics|events|environment|selection|windows|documents");
            }
        }

        /// <summary>The active document's entities: bodies, work features, coordinate systems, sketches, occurrences.</summary>
        private List<string> Model()
        {
            if (Definition == null) return NoDocument();
            var d = Definition;
            var lines = d.Bodies.List.Select(b => $"body {b.Name}: {b.FaceList.Count} faces ({string.Join(", ", b.FaceList.List.Select(f => f.Data.Name + " " + f.Data.Surface))}), {b.EdgeList.Count} edges").ToList();
            lines.AddRange(d.Planes.List.Select(p => $"work plane {p.Name} normal {((InventorHost.Plane)p.Plane).Normal}"));
            lines.AddRange(d.Points.List.Select(p => $"work point {p.Name} at {p.Point}{(p.DefinitionType == Inventor.WorkPointDefinitionEnum.kFixedWorkPointDefinition ? " (fixed)" : "")}"));
            lines.AddRange(d.Ucs.List.Select(u => $"coordinate system {u.Name}"));
            lines.AddRange(d.SketchList.List.Select(k => $"sketch {k.Name} on {k.PlaneName}").Concat(d.SketchList.List.SelectMany(k => k.PointList).Select(p => $"sketch point {p.Path} at {p.Geometry3d}")));
            lines.AddRange(d.AllOccurrences.Select(o => $"occurrence {o.Path} of {o.Document.DisplayName}"));
            return lines;
        }

        private static List<string> NoDocument() => new List<string> { "(no document)" };

        /// <summary>A ribbon's tabs, panels and buttons that add-ins added, with the buttons' state.</summary>
        private List<string> Ribbon(InventorHost.Ribbon ribbon)
        {
            var lines = new List<string> { $"ribbon {ribbon.InternalName}{(ribbon == host.UserInterfaceManager.ActiveRibbon ? " (shown)" : "")}" };
            foreach (var tab in ribbon.Tabs.List)
            {
                lines.Add($"  tab {tab.InternalName} '{tab.DisplayName}'{(tab.Visible ? "" : " hidden")}");
                foreach (var panel in tab.Panels.List)
                {
                    lines.Add($"    panel {panel.InternalName}{(panel.Visible ? "" : " hidden")}");
                    foreach (var control in panel.Controls.List.Concat(panel.Slideout.List))
                        lines.Add($"      {Control(control)}");
                }
            }
            if (ribbon.Tabs.Count == 0) lines.Add("  (no add-in tabs)");
            return lines;
        }

        private string Control(CommandControl control)
        {
            var button = control.Definition as ControlDefinition;
            var state = button == null ? "" : (button.Enabled ? " enabled" : " disabled") + (Active != null && button.IconsSet >= Active.Opened ? " (icons replaced)" : "");
            return $"{control.InternalName}{state}{(control.Visible ? "" : " hidden")}" +
                   (control.Children.Count > 0 ? " [" + string.Join(", ", control.Children.List.Select(Control)) + "]" : "");
        }

        private List<string> Browser()
        {
            if (Active == null) return NoDocument();
            var lines = new List<string>();
            foreach (var pane in ((BrowserPanes)Active.BrowserPanes).List)
            {
                lines.Add($"pane {pane.InternalName} '{pane.Name}'{(pane.Visible ? "" : " hidden")}{(Active.BrowserPanes.ActivePane == pane ? " (active)" : "")}");
                Tree(pane.Top, "  ", lines, ((BrowserPanes)Active.BrowserPanes).Editing);
            }
            return lines;
        }

        private static void Tree(BrowserNode node, string indent, List<string> lines, object editing)
        {
            var d = node.Definition;
            var state = d.DisplayState == Inventor.BrowserNodeDisplayStateEnum.kGlyphNormal ? "" : " " + d.DisplayState;
            lines.Add($"{indent}{d.Label}{state}{(node.Visible && d.Visible ? "" : " hidden")}{(node.Selected ? " (selected)" : "")}{(d == editing ? " (label in edit)" : "")}");
            foreach (var child in node.Children) Tree(child, indent + "  ", lines, editing);
        }

        private List<string> Attributes()
        {
            if (Active == null) return NoDocument();
            var lines = new List<string>();
            void Sets(string owner, Inventor.AttributeSets sets)
            {
                foreach (AttributeSet set in sets)
                {
                    lines.Add($"{owner} set {set.Name}{(set.Transient ? " (transient)" : "")}");
                    foreach (InventorHost.Attribute a in set)
                        lines.Add($"  {a.Name} = {Value(a.Value)}");
                }
            }
            Sets("document", Active.AttributeSets);
            Sets("definition", Definition.AttributeSets);
            foreach (var d in ((BrowserPanes)Active.BrowserPanes).Definitions) Sets($"node '{d.Label}'", d.AttributeSets);
            if (lines.Count == 0) lines.Add("(no attribute sets)");
            return lines;
        }

        private static string Value(object value)
        {
            if (value is byte[] bytes) return $"bytes[{bytes.Length}]";
            var text = Convert.ToString(value) ?? "";
            return text.Length <= 100 ? text : text.Substring(0, 100) + $"... ({text.Length} chars)";
        }

        private List<string> Graphics()
        {
            var lines = new List<string>();
            void Collection(string owner, IEnumerable<ClientGraphics> graphics)
            {
                foreach (var g in graphics)
                {
                    lines.Add($"{owner} graphics {g.ClientId}");
                    foreach (var node in g.List)
                        lines.Add($"  node {node.Id}{(string.IsNullOrEmpty(node.DisplayName) ? "" : $" '{node.DisplayName}'")}{(node.Visible ? "" : " hidden")}: {string.Join(", ", node.List.Select(p => p.ToString()))}");
                }
            }
            if (Definition != null) Collection("document", ((ClientGraphicsCollection)Definition.ClientGraphicsCollection).List);
            var interaction = host.CommandManager.Interaction;
            if (interaction != null) Collection("interaction", new[] { ((InteractionGraphics)interaction.InteractionGraphics).Preview });
            if (lines.Count == 0) lines.Add("(no client graphics)");
            return lines;
        }
    }
}
