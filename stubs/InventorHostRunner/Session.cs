// Stands in for the host program's own part: one session of the stand-in host with one add-in loaded.
// Each action is a line: open/new/save/close a model, sign in/out, click a button, pick an entity,
// right-click (context menu), set a parameter, answer the next message box, call the page of an
// add-in's browser window, wait, show a part of the host's state. Tests drive the same session.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using InventorHost;

namespace InventorHostRunner
{
    public sealed class Session : IDisposable
    {
        private readonly string addInPath;
        private readonly string className;
        private readonly string baseDir;
        private readonly TextWriter output;
        private readonly List<System.Windows.Forms.DialogResult> answers = new List<System.Windows.Forms.DialogResult>();
        private readonly List<string[]> pageCalls = new List<string[]>();
        private readonly HashSet<System.Windows.Forms.Form> browserWindows = new HashSet<System.Windows.Forms.Form>();
        private readonly System.Windows.Forms.Timer dialogs;
        private readonly System.Windows.Forms.Form mainWindow;
        private int logShown;
        private List<ControlDefinition> menuButtons = new List<ControlDefinition>();
        private readonly Queue<string> pending = new Queue<string>();
        private System.Windows.Forms.Form feeding;
        private readonly Dictionary<string, Autodesk.Windows.RibbonTab> ribbonTabs = new Dictionary<string, Autodesk.Windows.RibbonTab>();

        public Session(string addInPath, string className, string flagsFile, string baseDir, TextWriter output, string installersFile = null)
        {
            this.addInPath = addInPath;
            this.className = className;
            this.baseDir = baseDir;
            this.output = output;
            var dir = Path.GetDirectoryName(addInPath);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var name = new AssemblyName(e.Name).Name;
                // Mono has no WPF: the type shapes of stubs/WpfTypes let the add-in's window classes load.
                if (new[] { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml" }.Contains(name))
                    name = "WpfTypes";
                var file = new[] { dir, Path.GetDirectoryName(typeof(Session).Assembly.Location) }.Select(d => Path.Combine(d, name + ".dll")).FirstOrDefault(File.Exists);
                return file != null ? Assembly.LoadFrom(file) : null;
            };
            var config = new[] { "CloudConfiguration.json", "WebAppConfiguration.json" }.Select(f => Path.Combine(dir, f)).FirstOrDefault(File.Exists) ?? "";
            // Every run of an add-in with a configuration gets its own services: the add-in would
            // otherwise read those of another run. The run stops when they can't start.
            try
            {
                if (File.Exists(config))
                    Services = new LocalServices(LocalServices.AddressesIn(config), flagsFile, installersFile, m => output.WriteLine($"  local services: {m}; waiting for the run that holds the address to end"));
            }
            catch (Exception ex) when (ex is System.Net.Sockets.SocketException || ex is System.Net.HttpListenerException)
            {
                throw new InvalidOperationException($"local services not started ({ex.Message}): the address stayed in use for {LocalServices.Wait.TotalSeconds:0} s, and the add-in would reach whatever holds it", ex);
            }
            // A message box the add-in shows is answered here (with the next answer given, else its
            // default) and printed, as no one can click it.
            // The host's main window: shown (on the virtual display), as a key reaches only a shown window; the add-ins' windows
            // take it as their owner. The user's F2 in it puts the selected browser node's label in edit.
            mainWindow = new System.Windows.Forms.Form { Text = "Host", ShowInTaskbar = false, KeyPreview = true };
            mainWindow.KeyDown += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.F2) (Host.Documents.Active?.BrowserPanes as BrowserPanes)?.EditLabel(); };
            mainWindow.Show();
            Host.MainFrameHWND = (int)mainWindow.Handle;
            dialogs = new System.Windows.Forms.Timer { Interval = 200 };
            dialogs.Tick += (s, e) => AnswerDialogs();
            dialogs.Tick += (s, e) => DispatcherQueue.Run();
            dialogs.Start();
            if (System.Environment.GetEnvironmentVariable("HOST_TRACE") == "1")
                AppDomain.CurrentDomain.FirstChanceException += (s, e) => output.WriteLine("  [trace] " + e.Exception.GetType().Name + ": " + e.Exception.Message + "\n" + System.Environment.StackTrace);
        }

        public Application Host { get; } = new Application();

        public Inventor.ApplicationAddInServer AddIn { get; private set; }

        public LocalServices Services { get; }

        public int Failures { get; private set; }

        public void Activate()
        {
            output.WriteLine($"> activate {className}");
            var type = Assembly.LoadFrom(addInPath).GetType(className, true);
            AddIn = (Inventor.ApplicationAddInServer)Activator.CreateInstance(type);
            Do(() => AddIn.Activate(new AddInSite(Host), true));
            Do(Host.RaiseReady);
        }

        public void Deactivate()
        {
            output.WriteLine("> deactivate");
            Do(() => AddIn.Deactivate());
            AddIn = null;
            Show("ribbons");
        }

        /// <summary>Runs a script's lines in order; while a modal browser window holds one, the next ones run in it (AnswerDialogs).</summary>
        public void RunAll(IEnumerable<string> lines)
        {
            foreach (var line in lines) pending.Enqueue(line);
            while (pending.Count > 0) Run(pending.Dequeue());
        }

        /// <summary>Runs one action line; an error is printed and counted, and the session goes on.</summary>
        public void Run(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            output.WriteLine("> " + line);
            var words = line.Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            Do(() => Act(words[0].ToLowerInvariant(), rest));
        }

        private void Do(Action action)
        {
            try
            {
                action();
                FollowRibbon();
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                Failures++;
                var e = ex is TargetInvocationException t ? t.InnerException : ex;
                output.WriteLine($"  error: {e.GetType().Name}: {e.Message}");
                if (System.Environment.GetEnvironmentVariable("HOST_TRACE") == "1") output.WriteLine(e.ToString());
            }
            Flush();
        }

        /// <summary>
        /// The ribbon library's tabs follow the host's ribbon: the active ribbon's tabs and the host's Environments tab,
        /// whose Begin panel holds an item for each environment. A tab new to the ribbon raises ItemInitialized.
        /// </summary>
        private void FollowRibbon()
        {
            var ribbon = Autodesk.Windows.ComponentManager.Ribbon;
            var ids = Host.UserInterfaceManager.ActiveRibbon.Tabs.List.Select(t => t.InternalName).Concat(new[] { "id_TabEnvironments" }).ToList();
            foreach (var gone in ribbon.Tabs.Where(t => !ids.Contains(t.Id)).ToList()) ribbon.Tabs.Remove(gone);
            foreach (var id in ids.Where(id => ribbon.Tabs.All(t => t.Id != id)))
            {
                if (!ribbonTabs.TryGetValue(id, out var tab))
                {
                    ribbonTabs[id] = tab = new Autodesk.Windows.RibbonTab { Id = id };
                    if (id == "id_TabEnvironments") tab.Panels.Add(new Autodesk.Windows.RibbonPanel { Source = { AutomationName = "Begin" } });
                }
                Autodesk.Windows.ComponentManager.AddTab(tab);
            }
            var begin = ribbon.Tabs.Single(t => t.Id == "id_TabEnvironments").Panels[0].Source;
            foreach (var e in Host.UserInterfaceManager.EnvironmentList.List.Where(e => begin.FindItem(e.InternalName) == null))
                begin.Items.Add(new Autodesk.Windows.RibbonItem { Id = e.InternalName });
        }

        private void Flush()
        {
            // A line repeated in a row is printed once with its count.
            var lines = Host.Log.Skip(logShown).Where(l => !l.StartsWith("event ")).ToList();
            for (int i = 0, n; i < lines.Count; i += n)
            {
                for (n = 1; i + n < lines.Count && lines[i + n] == lines[i]; n++) { }
                output.WriteLine("  " + lines[i] + (n > 1 ? $" (x{n})" : ""));
            }
            logShown = Host.Log.Count;
        }

        private BrowserPanes Editing => Host.Documents.Active?.BrowserPanes is BrowserPanes panes && panes.Editing != null ? panes : null;

        private HostDocument Active => Host.Documents.Active ?? throw new InvalidOperationException("No document is open");

        private void Act(string verb, string rest)
        {
            switch (verb)
            {
                case "open":
                    Host.Documents.OpenWithOptions(Path.Combine(baseDir, rest), null, true);
                    output.WriteLine($"  opened {Active.DisplayName} ({Active.DocumentType})");
                    break;
                case "new":
                    Host.Documents.Add(rest == "assembly" ? Inventor.DocumentTypeEnum.kAssemblyDocumentObject : Inventor.DocumentTypeEnum.kPartDocumentObject, "", true);
                    break;
                case "save" when rest.StartsWith("copy as "):
                    Active.SaveAs(Path.Combine(baseDir, rest.Substring(8).Trim()), true);
                    output.WriteLine("  saved a copy as " + Path.Combine(baseDir, rest.Substring(8).Trim()));
                    break;
                case "save":
                    if (rest.Length > 0) Active.SaveAs(Path.Combine(baseDir, rest), false);
                    else Active.Save2(true);
                    output.WriteLine("  saved " + Active.FullDocumentName);
                    break;
                case "press" when rest == "F2": // the user's F2 in the host's main window
                    ((BrowserPanes)Active.BrowserPanes).EditLabel();
                    break;
                case "escape" when Editing != null: // the user's Esc in a label in edit: it stays as it was
                    Editing.EndLabelEdit(null);
                    break;
                case "escape": // the user's Esc: the running command stops and an add-in's environment ends without its result
                    Host.CommandManager.StopActiveCommand();
                    ((EnvironmentManager)Active.EnvironmentManager).Leave(Inventor.EnvironmentStateEnum.kTerminateEnvironmentState);
                    break;
                case "delete": // delete <kind> <path>
                    var what = rest.Split(new[] { ' ' }, 2);
                    Active.Delete(what[0], what.Length > 1 ? what[1] : throw new ArgumentException("delete <point|ucs|workplane|sketch|body|parameter> <path>"));
                    break;
                case "undo":
                    ((TransactionManager)Host.TransactionManager).Undo();
                    break;
                case "redo":
                    ((TransactionManager)Host.TransactionManager).Redo();
                    break;
                case "close" when rest.Length == 0:
                    Active.Close(true);
                    break;
                case "sign":
                    if (rest == "out") AddinNETFramework.A360LoginManager.GetInstance().SignOut();
                    else
                    {
                        var user = rest.StartsWith("in") ? rest.Substring(2).Trim() : rest;
                        AddinNETFramework.A360LoginManager.GetInstance().SignIn(user.Length > 0 ? user : "user", "token-" + Guid.NewGuid().ToString("N"));
                    }
                    break;
                case "click":
                    Click(rest);
                    break;
                case "pick":
                    Pick(rest);
                    break;
                case "right-click":
                case "context":
                    ContextMenu();
                    break;
                case "select" when rest.StartsWith("tab "): // the user selects a ribbon tab by its id
                    var selected = Autodesk.Windows.ComponentManager.Ribbon.Tabs.FirstOrDefault(t => t.Id == rest.Substring(4).Trim()) ?? throw new ArgumentException("No ribbon tab " + rest.Substring(4));
                    foreach (var t in Autodesk.Windows.ComponentManager.Ribbon.Tabs) t.IsActive = t == selected;
                    output.WriteLine("  selected tab " + selected.Id);
                    break;
                case "set" when rest.StartsWith("property "): // set property <set> <name> <value>, the set and the property found by their names
                    var text = rest.Substring(9);
                    var set = ((PropertySets)Active.PropertySets).List.Where(p => text.StartsWith(p.Name + " ")).OrderBy(p => -p.Name.Length).FirstOrDefault() ?? throw new ArgumentException("set property <set> <name> <value>: no property set in " + text);
                    text = text.Substring(set.Name.Length + 1);
                    var property = set.List.Select(p => p.Name).Where(n => text.StartsWith(n + " ", StringComparison.OrdinalIgnoreCase)).OrderBy(n => -n.Length).FirstOrDefault() ?? text.Split(' ')[0];
                    Host.SetProperty(Active, set.Name, property, text.Substring(property.Length).Trim());
                    output.WriteLine($"  {set.Name}: {property} = {set[property].Value}");
                    break;
                case "set" when rest.StartsWith("theme "):
                    Host.SetTheme(rest.Substring(6).Trim());
                    break;
                case "set":
                    SetParameter(rest);
                    break;
                case "enter" when FileDialog() is System.Windows.Forms.Form dialog: // the name typed into the shown file or folder dialog; names in quotes for more than one
                    var names = Words(rest).Select(n => Path.Combine(baseDir, n)).ToList();
                    var common = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    if (common is System.Windows.Forms.FolderBrowserDialog folder) folder.SelectedPath = names.Single();
                    else
                    {
                        // Mono's dialog first shows the name's folder, as for a FileName set before it opens: a folder it starts in that is missing refuses any name.
                        typeof(System.Windows.Forms.FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(common, new object[] { names[0] });
                        ((System.Windows.Forms.Control)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(common)).Text = string.Join(" ", names.Select(n => $"\"{n}\""));
                    }
                    output.WriteLine($"  '{dialog.Text}': {string.Join(", ", names)}");
                    break;
                case "answer" when FileDialog() is System.Windows.Forms.Form dialog: // its OK (Open, Save) or Cancel button
                    var pressed = rest.Equals("OK", StringComparison.OrdinalIgnoreCase) ? dialog.AcceptButton : rest.Equals("Cancel", StringComparison.OrdinalIgnoreCase) ? dialog.CancelButton : throw new ArgumentException("answer OK|Cancel");
                    output.WriteLine($"  pressed {((System.Windows.Forms.Control)pressed).Text.Replace("&", "")} in '{dialog.Text}'");
                    pressed.PerformClick();
                    break;
                case "enter" when Editing != null: // the text typed into the browser node's label in edit, committed
                    Editing.EndLabelEdit(rest);
                    break;
                case "enter": // a value typed into the shown mini toolbar's first value editor
                    var editor = Host.CommandManager.Toolbars.Where(t => t.Visible).SelectMany(t => t.ControlList.List).FirstOrDefault()
                                 ?? throw new InvalidOperationException("No mini toolbar value editor is shown");
                    editor.Enter(double.Parse(rest, CultureInfo.InvariantCulture));
                    output.WriteLine($"  {editor.DisplayName} = {editor.Value}");
                    break;
                case "answer": // a button of the topmost shown dialog that does not wait (modal ones take the next answer given)
                    var button = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && !f.Modal).Reverse()
                        .SelectMany(f => Controls(f).OfType<System.Windows.Forms.Button>()).FirstOrDefault(b => b.Enabled && string.Equals(b.Text, rest, StringComparison.OrdinalIgnoreCase));
                    if (button != null)
                    {
                        output.WriteLine($"  pressed {button.Text} in '{button.FindForm().Text}'");
                        button.PerformClick();
                    }
                    else answers.Add((System.Windows.Forms.DialogResult)Enum.Parse(typeof(System.Windows.Forms.DialogResult), rest, true));
                    break;
                case "close": // close window <title>: the user closes an add-in's window
                    if (!rest.StartsWith("window ")) throw new ArgumentException("close | close window <title>");
                    var window = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Text == rest.Substring(7)) ?? throw new ArgumentException("No window " + rest.Substring(7));
                    window.Close();
                    break;
                case "wait":
                    var until = DateTime.Now.AddMilliseconds(int.Parse(rest));
                    while (DateTime.Now < until)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    break;
                case "page":
                    var call = Words(rest);
                    if (call.Length < 2) throw new ArgumentException("page <host object> <method> [argument ...]");
                    pageCalls.Add(call);
                    AnswerDialogs();
                    break;
                case "show":
                    Show(rest);
                    break;
                default:
                    throw new ArgumentException("No action " + verb);
            }
        }

        /// <summary>A button by its internal name, else by its display name (the last menu shown first: runtime buttons have GUID names).</summary>
        private void Click(string name)
        {
            var definition = Host.CommandManager.Definitions.List.FirstOrDefault(d => d.InternalName == name) ?? menuButtons.FirstOrDefault(d => d.DisplayName == name)
                             ?? Host.CommandManager.Definitions.List.LastOrDefault(d => d.DisplayName == name) ?? throw new ArgumentException("No control definition " + name);
            if (!definition.Enabled) throw new InvalidOperationException(name + " is disabled");
            var shown = Host.UserInterfaceManager.ActiveRibbon.Tabs.List.SelectMany(t => t.Panels.List.SelectMany(p => p.Controls.List.Concat(p.Slideout.List).Where(c => c.Definition == definition).Select(c => t.Visible && p.Visible && c.Visible))).ToList();
            if (shown.Count > 0 && !shown.Contains(true)) throw new InvalidOperationException(name + " is hidden");
            definition.Execute();
        }

        /// <summary>"pick face Solid1/Top", "pick node BIM Definition:Connectors:Pipe 1", ...</summary>
        private void Pick(string what)
        {
            var words = what.Split(new[] { ' ' }, 2);
            if (words.Length < 2) throw new ArgumentException("pick [+]<face|edge|workplane|point|sketchpoint|vertex|ucs|occurrence|body|sketch|graphics|node> <path>");
            var add = words[0].StartsWith("+"); // a Ctrl pick adds to the selection
            var kind = words[0].TrimStart('+');
            if (kind == "node") // node [<pane>:]<path>
            {
                var panes = ((BrowserPanes)Active.BrowserPanes).List;
                var pane = panes.FirstOrDefault(p => words[1].StartsWith(p.Name + ":"));
                var path = pane == null ? words[1] : words[1].Substring(pane.Name.Length + 1);
                var nodes = (pane == null ? panes : new List<BrowserPane> { pane }).SelectMany(p => p.Top.Subtree).ToList();
                var node = nodes.FirstOrDefault(n => n.FullPath == path) ?? nodes.FirstOrDefault(n => n.FullPath.EndsWith(":" + path)) ?? throw new ArgumentException("No browser node " + words[1]);
                if (!add)
                {
                    node.DoSelect();
                    ((SelectSet)Active.SelectSet).Clear();
                }
                Active.SelectSet.Select(node.NativeObject ?? node.Definition);
                output.WriteLine("  selected node " + node.FullPath);
                return;
            }
            var entity = kind != "graphics" ? Active.FindEntity(kind, words[1])
                : ((ClientGraphicsCollection)Active.ModelDefinition.ClientGraphicsCollection).List.SelectMany(g => g.List).FirstOrDefault(n => n.DisplayName == words[1]) ?? throw new ArgumentException("No client graphics " + words[1]);
            var at = entity is Face face ? face.PointOnFace : entity is WorkPoint wp ? wp.Point : entity is SketchPoint sp ? sp.Geometry3d : entity is Vertex v ? v.Point : new InventorHost.Point(0, 0, 0);
            var interaction = Host.CommandManager.Interaction;
            if (interaction != null)
            {
                if (!interaction.Select.Accepts(entity)) throw new InvalidOperationException($"The running command does not take {entity}");
                interaction.Mouse.Click(at);
                output.WriteLine(interaction.Select.Pick(entity, at) ? "  picked " + entity : "  not picked: " + entity);
                return;
            }
            if (!add) ((SelectSet)Active.SelectSet).Clear();
            Active.SelectSet.Select(entity);
            Host.CommandManager.InputEvents.RaiseSelect(new ObjectCollection(new[] { entity }), Inventor.SelectionDeviceEnum.kGraphicsWindowSelection, at);
            output.WriteLine("  selected " + entity);
            Host.CommandManager.Picked(Active, entity, at);
        }

        /// <summary>While a command runs, the marking menus (radial and linear); else the context menu.</summary>
        private void ContextMenu()
        {
            if (Host.CommandManager.Interaction != null)
            {
                var radial = new RadialMarkingMenu();
                var linear = new CommandControls();
                Host.CommandManager.InputEvents.RaiseMarkingMenus(new ObjectCollection(((SelectSet)Active.SelectSet).List), radial, linear);
                menuButtons = radial.Placed.Select(p => p.Control).Concat(linear.List.Select(c => (ControlDefinition)c.Definition)).ToList();
                output.WriteLine("  marking menu: " + string.Join(", ", radial.Placed.Select(p => $"{p.Direction} '{p.Control.DisplayName}'").Concat(linear.List.Select(c => $"'{c.Definition.DisplayName}'")).DefaultIfEmpty("(empty)")));
                return;
            }
            var menu = (CommandBar)Host.UserInterfaceManager.Bars.Add("Context menu", "HostContextMenu" + Host.Log.Count, Inventor.CommandBarTypeEnum.kPopUpCommandBar, "{HOST}");
            Host.CommandManager.InputEvents.RaiseContextMenu(Inventor.SelectionDeviceEnum.kBrowserSelection, menu);
            output.WriteLine("  context menu: " + (menu.ControlList.Count == 0 ? "(empty)" : string.Join(", ", menu.ControlList.List.Select(c => c.InternalName))));
            menuButtons = menu.ControlList.List.Where(c => c.Button != null).Select(c => (ControlDefinition)c.Button).ToList();
            menu.Delete();
        }

        private void SetParameter(string text)
        {
            var words = text.Split(new[] { ' ' }, 3);
            if (words.Length < 3 || words[0] != "parameter") throw new ArgumentException("set parameter <name> <expression>");
            var parameter = Active.ModelDefinition.ParameterList[words[1]];
            var events = (ModelingEvents)Host.ModelingEvents;
            events.RaiseParameterChange(Active, parameter, Inventor.EventTimingEnum.kBefore);
            parameter.Expression = words[2];
            events.RaiseParameterChange(Active, parameter, Inventor.EventTimingEnum.kAfter);
        }

        private void AnswerDialogs()
        {
            var forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList();
            foreach (var form in forms)
            {
                var browser = Browser(form);
                if (browser != null) DoPageCalls(form, browser);
                if (browser != null || !form.Modal || IsFileDialog(form)) continue;
                var answer = answers.Count > 0 ? answers[0] : System.Windows.Forms.DialogResult.OK;
                if (answers.Count > 0) answers.RemoveAt(0);
                Host.Log.Add($"message box '{form.Text}': {Describe(form)} -> {answer}");
                form.DialogResult = answer;
                form.Close();
            }
            // A modal browser window holds the script: its next line runs now; with none left, the window is closed.
            // So does a file dialog, even over a line that a browser window holds.
            var held = forms.LastOrDefault(f => f.Modal && f.Visible && (Browser(f) != null || IsFileDialog(f)));
            if (held == null || held == feeding || pageCalls.Count > 0) return;
            if (pending.Count == 0)
            {
                Host.Log.Add($"window '{held.Text}' still open at the end of the script: closed");
                held.Close();
                return;
            }
            var outer = feeding;
            feeding = held;
            var line = pending.Dequeue();
            // Run from the window's message loop, not in this tick: Mono's timer does not tick again until its
            // handler returns, so a dialog that the line opens would wait for a tick that never comes.
            mainWindow.BeginInvoke(new Action(() =>
            {
                Run(line);
                feeding = outer;
            }));
        }

        /// <summary>The topmost file or folder dialog shown: Mono's common dialogs show a form of their own, which reads a close as Cancel.</summary>
        private static System.Windows.Forms.Form FileDialog() => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Visible && IsFileDialog(f));

        private static bool IsFileDialog(System.Windows.Forms.Form form) => form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm";

        /// <summary>The words of an action, split at spaces; a word in quotes may hold spaces or be empty.</summary>
        private static string[] Words(string text) =>
            System.Text.RegularExpressions.Regex.Matches(text, "\"([^\"]*)\"(?=\\s|$)|\\S+").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();

        internal static System.Windows.Forms.Control Browser(System.Windows.Forms.Form form) =>
            form.Controls.Cast<System.Windows.Forms.Control>().FirstOrDefault(c => c is System.Windows.Forms.WebBrowser || c.GetType().FullName == "Microsoft.Web.WebView2.WinForms.WebView2");

        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control control) =>
            control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        /// <summary>
        /// The page's part in an add-in's browser window (the WebView2 stand-in, or a WinForms browser whose
        /// page reaches its ObjectForScripting as window.external): once the page is ready (a host object
        /// registered), the page calls given are made on it by name, and what each returns is printed.
        /// False while the page is not ready yet.
        /// </summary>
        private bool DoPageCalls(System.Windows.Forms.Form form, System.Windows.Forms.Control browser)
        {
            var page = browser as System.Windows.Forms.WebBrowser;
            dynamic core = page == null ? browser.GetType().GetProperty("CoreWebView2").GetValue(browser) : null;
            if (page == null ? core == null || core.HostObjects.Count == 0 : page.ObjectForScripting == null) return false;
            if (browserWindows.Add(form))
                Host.Log.Add(page == null ? $"browser window '{form.Text}' at {core.Source}, host objects {string.Join(", ", ((IEnumerable<KeyValuePair<string, object>>)core.HostObjects).Select(o => o.Key))}"
                    : $"browser window '{form.Text}' at {page.Url}, script object external ({page.ObjectForScripting.GetType().Name})");
            // Taken off first: a call that opens a dialog lets the timer in again.
            var calls = pageCalls.ToList();
            pageCalls.Clear();
            foreach (var call in calls)
            {
                try
                {
                    object result = page == null ? core.InvokeHostObjectMethod(call[0], call[1], call.Skip(2).ToArray())
                        : call[0] == "external" ? CallScript(page.ObjectForScripting, call) : throw new InvalidOperationException("No script object " + call[0] + "; the page reaches this window's as external");
                    Host.Log.Add($"page {call[0]}.{call[1]}({string.Join(", ", call.Skip(2))}) -> {Newtonsoft.Json.JsonConvert.SerializeObject(result)}");
                }
                catch (Exception ex)
                {
                    Failures++;
                    var e = ex is TargetInvocationException t ? t.InnerException : ex;
                    Host.Log.Add($"page {call[0]}.{call[1]}: error: {e.GetType().Name}: {e.Message}");
                }
            }
            return true;
        }

        /// <summary>A page's call on a script object: its method by name and count of arguments, each word converted to its parameter.</summary>
        private static object CallScript(object script, string[] call)
        {
            var method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == call[1] && m.GetParameters().Length == call.Length - 2) ?? throw new MissingMethodException(script.GetType().Name, call[1]);
            return method.Invoke(script, method.GetParameters().Select((p, i) => p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, call[i + 2], true) : Convert.ChangeType(call[i + 2], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>The message of a box: Mono's message box keeps it in a field, a form in its labels.</summary>
        private static string Describe(System.Windows.Forms.Control control) =>
            string.Join(" ", control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string) && f.Name.Contains("text")).Select(f => (string)f.GetValue(control))
                .Concat(new[] { control.GetType().Name.Contains("Label") ? control.Text : "" }).Concat(control.Controls.Cast<System.Windows.Forms.Control>().Select(Describe)).Where(s => !string.IsNullOrEmpty(s)));

        public void Show(string what)
        {
            var text = new ShowText(Host).Render(what);
            foreach (var l in text) output.WriteLine("  " + l);
        }

        public void Dispose()
        {
            dialogs.Dispose();
            mainWindow.Dispose();
            Services?.Dispose();
        }
    }
}
