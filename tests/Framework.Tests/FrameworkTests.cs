/*
 * Runs the example framework add-in inside an in-process host `Application` and drives it the way
 * a user would: executing ribbon buttons, making selections and picks, and raising context-menu
 * and marking-menu events. Each test then reads back the host's transaction lists, status bar
 * text, ribbon state and entity attributes. The constructor builds a fresh host and add-in for
 * every test. It writes a one-body part with two planar faces and a work point to a temporary JSON
 * file, activates the add-in, opens the part, and looks up both faces by path. The ribbon layout
 * file under local application data persists across runs, so the constructor and `Dispose` both
 * delete it. `Reload` deactivates the add-in, optionally overwrites that file and activates a new
 * add-in in a new host, which lets tests check how a saved layout is reapplied.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.InventorAddins.Common;
using FrameworkAddIn;
using InventorHost;
using Xunit;

namespace Framework.Tests
{
    /// <summary>The example add-in on the framework, activated in the stand-in host.</summary>
    public sealed class FrameworkTests : IDisposable
    {
        // The user's ribbon layout, which the add-in saves at unload and reads back at load.
        private static readonly string LayoutFile = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "FrameworkAddIn", "Ribbon.xml");

        /// <summary>
        /// Not readonly because `Reload` replaces both the host and the add-in. `Panel` and
        /// `Button` always read through the current fields.
        /// </summary>
        private Application host = new Application();
        private FrameworkAddinServer addin = new FrameworkAddinServer();
        /// <summary>
        /// These belong to the host built in the constructor and are not reopened after `Reload`,
        /// so tests that reload only inspect the ribbon.
        /// </summary>
        private readonly PartDocument part;
        private readonly Face top;
        private readonly Face front;

        public FrameworkTests()
        {
            var model = new ModelFile();
            model.Bodies.Add(new BodyData { Name = "Solid1" });
            // A planar face facing +Z. `FindEntity` later reaches it as body name, slash, face
            // name: "Solid1/Top".
            model.Bodies[0].Faces.Add(new FaceData { Name = "Top", Surface = "plane", Origin = new double[] { 0, 0, 1 }, Normal = new double[] { 0, 0, 1 } });
            // A second planar face facing -Y, used by the tests that pick a face during an
            // interactive command.
            model.Bodies[0].Faces.Add(new FaceData { Name = "Front", Surface = "plane", Origin = new double[] { 0, -1, 0 }, Normal = new double[] { 0, -1, 0 } });
            // A non-face entity, so the save-and-reopen test can check that tags survive on a work
            // point as well.
            model.WorkPoints.Add(new WorkPointData { Name = "Center", Point = new double[] { 0, 0, 0 } });
            // A GUID in the file name keeps repeated or parallel runs from opening each other's
            // model.
            var path = Path.Combine(Path.GetTempPath(), "framework-" + Guid.NewGuid().ToString("N") + ".json");
            model.Write(path);
            // Removes any layout left by an earlier run before activation, so the add-in builds
            // its default ribbon.
            File.Delete(LayoutFile);
            // Activation comes before the document opens, so the add-in sees the part being
            // opened. `Reload` passes false as the second argument instead.
            addin.Activate(new AddInSite(host), true);
            // The part is opened without a path being resolved or saved anywhere else. `SaveAs`
            // later writes a copy to a new temporary path.
            part = (PartDocument)host.Documents.OpenWithOptions(path, null, true);
            top = (Face)part.FindEntity("face", "Solid1/Top");
            front = (Face)part.FindEntity("face", "Solid1/Front");
        }

        public void Dispose()
        {
            // Deactivation is what writes the layout file, so the file is deleted only after it.
            addin.Deactivate();
            File.Delete(LayoutFile);
        }

        /// <summary>
        /// `Single` throws if the framework panel is missing or appears twice on the Part ribbon's
        /// example tab, so a lost panel fails the test at this lookup.
        /// </summary>
        private Inventor.RibbonPanel Panel() =>
            ((Inventor.UserInterfaceManager)host.UserInterfaceManager).Ribbons["Part"].RibbonTabs[(object)"id_TabFrameworkExample"]
                .RibbonPanels.Cast<Inventor.RibbonPanel>().Single(p => p.InternalName == "id_PanelFrameworkTags");

        /// <summary>
        /// The cast fails if the named control definition exists but is not a button.
        /// </summary>
        private Inventor.ButtonDefinition Button(string name) => (Inventor.ButtonDefinition)host.CommandManager.ControlDefinitions[name];

        /// <summary>Unloads the add-in, lets the layout file be replaced, and loads a new one in a new host.</summary>
        private void Reload(string layout = null)
        {
            // Deactivating first saves the current layout. An explicit `layout` then overwrites
            // it, and the new add-in reads whichever file is left.
            addin.Deactivate();
            if (layout != null) File.WriteAllText(LayoutFile, layout);
            host = new Application();
            addin = new FrameworkAddinServer();
            // Passes false as the second argument, unlike the constructor, so this load differs
            // from the first activation.
            addin.Activate(new AddInSite(host), false);
        }

        /// <summary>The user right-clicks: the internal names of the context menu's controls.</summary>
        private string[] ContextMenu()
        {
            // A temporary pop-up bar plays the part of the menu the host would show on
            // right-click. The add-in adds its controls to it while handling the raised event.
            var menu = (CommandBar)host.UserInterfaceManager.Bars.Add("Context menu", "TestContextMenu", Inventor.CommandBarTypeEnum.kPopUpCommandBar, "{HOST}");
            host.CommandManager.InputEvents.RaiseContextMenu(Inventor.SelectionDeviceEnum.kGraphicsWindowSelection, menu);
            // The names are copied out before `Delete`, because the bar's control list is not used
            // after removal.
            var names = menu.ControlList.List.Select(c => c.InternalName).ToArray();
            menu.Delete();
            return names;
        }

        /// <summary>The user right-clicks while a command runs: the radial and linear marking menus.</summary>
        private (RadialMarkingMenu Radial, CommandControls Linear) MarkingMenus()
        {
            // Both menus start empty. Whatever the add-in adds while handling `RaiseMarkingMenus`
            // is what the caller sees.
            var menus = (Radial: new RadialMarkingMenu(), Linear: new CommandControls());
            host.CommandManager.InputEvents.RaiseMarkingMenus(new ObjectCollection(), menus.Radial, menus.Linear);
            return menus;
        }

        [Fact]
        public void ButtonClickTagsTheSelectionInOneTransaction()
        {
            // The panel holds exactly these three buttons, in this order.
            Assert.Equal(new[] { "TagCommand", "ShowTagCommand", "TagPickedCommand" }, Panel().CommandControls.Cast<Inventor.CommandControl>().Select(c => c.InternalName));

            part.SelectSet.Select(top);
            // Executing twice yields two committed transactions, one per click. The face ends with
            // the second tag, "T2", because the value counts up across executions (T1, then T2).
            Button("TagCommand").Execute();
            Button("TagCommand").Execute();

            var transactions = ((TransactionManager)host.TransactionManager).Committed;
            Assert.Equal(new[] { "Tag Selection", "Tag Selection" }, transactions.Select(t => t.DisplayName));
            Assert.True(FwTagUtils.GetTag(top, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string tag));
            Assert.Equal("T2", tag);
        }

        [Fact]
        public void InteractiveCommandShowsThePickedTagAndEndsThroughItsMarkingMenu()
        {
            // Tags the face directly, with no command and no transaction, so the picked face
            // already has a value to show.
            FwTagUtils.AddTag(top, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, "T7");
            Button("ShowTagCommand").Execute();
            // `Pick` returns true when the running command accepts the face. The command then
            // writes the face's tag to the status bar.
            Assert.True(host.CommandManager.Interaction.Select.Pick(top, top.PointOnFace));
            Assert.Equal("Tag: T7", host.StatusBarText);

            ((Inventor.ButtonDefinition)MarkingMenus().Radial.EastControl).Execute(); // OK
            // The radial east item finishes the command. Ending it clears the add-in's active
            // command and the host's interaction, and releases the button.
            Assert.Null(addin.CommandManager.ActiveCommand);
            Assert.Null(host.CommandManager.Interaction);
            Assert.False(Button("ShowTagCommand").Pressed);

            // Cancel ends Tag Picked without its request.
            Button("TagPickedCommand").Execute();
            // The second command runs after the first has fully ended. The west item then cancels
            // it, and the empty `Committed` list shows that neither command committed anything.
            Assert.True(host.CommandManager.Interaction.Select.Pick(front, front.PointOnFace));
            ((Inventor.ButtonDefinition)MarkingMenus().Radial.WestControl).Execute();
            Assert.Null(addin.CommandManager.ActiveCommand);
            Assert.Empty(((TransactionManager)host.TransactionManager).Committed);
        }

        [Fact]
        public void TagCommandWithNothingSelectedAbortsItsTransaction()
        {
            // With an empty selection the command still opens its "Tag Selection" transaction, but
            // aborts it instead of committing.
            Button("TagCommand").Execute();

            var transactions = (TransactionManager)host.TransactionManager;
            Assert.Empty(transactions.Committed);
            Assert.Equal("Tag Selection", Assert.Single(transactions.Aborted).DisplayName);
            // The aborted run leaves no "LastTag" attribute on the document.
            Assert.False(FwTagUtils.GetTag(part, FrameworkAddinServer.TagSet, "LastTag", out _));
        }

        [Fact]
        public void TagsOnAFaceAndAWorkPointSurviveSaveAndReopen()
        {
            // Both entities are selected before a single execution, which tags them in selection
            // order: the face gets "T1" and the work point gets "T2".
            part.SelectSet.Select(top);
            part.SelectSet.Select(part.FindEntity("point", "Center"));
            host.CommandManager.ControlDefinitions["TagCommand"].Execute();
            var saved = Path.Combine(Path.GetTempPath(), "framework-" + Guid.NewGuid().ToString("N") + ".json");
            // Saves to a fresh temporary path so the reopen below reads only what was written.
            part.SaveAs(saved, false);
            // Closing with true skips saving, so the reopened file holds exactly what `SaveAs`
            // wrote.
            part.Close(true);

            // Reopens through the same host, and the entities are found again by their paths.
            var reopened = (PartDocument)host.Documents.OpenWithOptions(saved, null, true);
            Assert.True(FwTagUtils.GetTag(reopened.FindEntity("face", "Solid1/Top"), FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string faceTag));
            Assert.True(FwTagUtils.GetTag(reopened.FindEntity("point", "Center"), FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string pointTag));
            Assert.Equal(new[] { "T1", "T2" }, new[] { faceTag, pointTag });
        }

        [Fact]
        public void TagIsReplacedAndReadBackOnlyAsText()
        {
            // Adding a second value under the same set and name replaces the first rather than
            // failing.
            Assert.True(FwTagUtils.AddTag(top, "Set", "Name", "first"));
            Assert.True(FwTagUtils.AddTag(top, "Set", "Name", "second"));
            Assert.True(FwTagUtils.IsTaggedEntity(top, "Set", "Name", "second"));

            // An integer attribute in the same set. `GetTag` returns false for a non-text value
            // and leaves `value` null.
            top.AttributeSets["Set"].Add("Count", Inventor.ValueTypeEnum.kIntegerType, 3);
            Assert.False(FwTagUtils.GetTag(top, "Set", "Count", out string value));
            Assert.Null(value);
            // An object that is not a host entity gets false rather than an exception.
            Assert.False(FwTagUtils.AddTag(new object(), "Set", "Name", "x"));
        }

        [Fact]
        public void RibbonLayoutIsSavedAtUnloadAndReappliedAtLoad()
        {
            // Hiding the panel changes the live ribbon. The unload inside `Reload` saves that
            // state, and the new add-in applies it.
            Panel().Visible = false;
            Reload();

            Assert.False(Panel().Visible);
            // Reapplying the saved visibility keeps all three buttons on the panel.
            Assert.Equal(3, Panel().CommandControls.Count);
        }

        [Fact]
        public void NewDefaultTabOnARibbonWithASavedTabIsShown()
        {
            // The saved layout names a tab called id_TabOld with a single button. The add-in's
            // default tab is absent from that layout, so it is shown with all three default
            // buttons.
            Reload("<ribbonCustomizations version=\"1\"><ribbonCustomization ribbon=\"Part\" tabInternalName=\"id_TabOld\">"
                + "<panelButtons internalName=\"id_PanelFrameworkTags\"><commandButton command=\"TagCommand\" /></panelButtons>"
                + "</ribbonCustomization></ribbonCustomizations>");

            Assert.Equal(3, Panel().CommandControls.Count);
        }

        [Fact]
        public void StartingACommandStopsTheRunningOne()
        {
            // While a command runs, its button stays pressed.
            Button("ShowTagCommand").Execute();
            Assert.True(Button("ShowTagCommand").Pressed);

            // Starting a second command stops the first one and releases its button before the new
            // one becomes active.
            Button("TagPickedCommand").Execute();
            Assert.IsType<TagPickedCommand>(addin.CommandManager.ActiveCommand);
            Assert.False(Button("ShowTagCommand").Pressed);
            Assert.True(Button("TagPickedCommand").Pressed);

            // Stopping the active command directly ends it just as the marking menu does. Its
            // button is released and the host interaction is cleared.
            addin.CommandManager.StopActiveCommand();
            Assert.Null(addin.CommandManager.ActiveCommand);
            Assert.False(Button("TagPickedCommand").Pressed);
            Assert.Null(host.CommandManager.Interaction);
        }

        [Fact]
        public void CommandDialogOkTagsThePickedFaceInOneTransaction()
        {
            Button("TagPickedCommand").Execute();
            // Picking the face while the command runs opens the command's dialog.
            Assert.True(host.CommandManager.Interaction.Select.Pick(front, front.PointOnFace));

            // Exactly one dialog of this type must be open at this point.
            var dialog = System.Windows.Forms.Application.OpenForms.OfType<FwCommandDialog>().Single();
            // Clicking the accept button confirms the dialog. The picked face is then tagged in
            // one committed transaction, the dialog is disposed, and the command ends.
            dialog.AcceptButton.PerformClick();

            Assert.Equal("Tag Selection", Assert.Single(((TransactionManager)host.TransactionManager).Committed).DisplayName);
            Assert.True(FwTagUtils.IsTaggedEntity(front, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, "T1"));
            Assert.True(dialog.IsDisposed);
            Assert.Null(addin.CommandManager.ActiveCommand);
        }

        [Fact]
        public void ContextMenuAndLinearMarkingMenuOfferTheAddinsItems()
        {
            // With a face selected, the context menu offers the two selection commands but not the
            // pick command.
            part.SelectSet.Select(top);
            Assert.Equal(new[] { "TagCommand", "ShowTagCommand" }, ContextMenu());

            Button("ShowTagCommand").Execute();
            // While a command runs, the linear marking menu holds a pop-up of the two tag
            // commands, followed by the pick command.
            var linear = MarkingMenus().Linear.List;
            Assert.Equal(new[] { "id_FrameworkTagsMenu", "TagPickedCommand" }, linear.Select(c => c.InternalName));
            Assert.Equal(Inventor.CommandControlTypeEnum.kPopupControl, linear[0].ControlType);
            Assert.Equal(new[] { "TagCommand", "ShowTagCommand" }, linear[0].Children.List.Select(c => c.InternalName));
        }

        [Fact]
        public void ContextMenuItemWithoutAButtonLeavesOutOnlyThatItem()
        {
            // Replaces the add-in's own menu items with one item naming a command that has no
            // button and one that does.
            var group = addin.ContextMenuManager.AllContextMenuGroups.OfType<TagContextMenu>().Single();
            group.Clear();
            group.AddMenuItem(new FwContextMenuItem(addin, "NoSuchCommand") { IsValid = true });
            group.AddMenuItem(new FwContextMenuItem(addin, nameof(ShowTagCommand)) { IsValid = true });

            // The item without a button is dropped while the valid item is kept.
            Assert.Equal(new[] { "ShowTagCommand" }, ContextMenu());
        }

        [Fact]
        public void RebuiltDocumentGraphicsLeaveNoEmptyGraphicsBehind()
        {
            // Creates node 1 in a graphics group named "Tags". `Rebuild(null)` then clears it, and
            // the document keeps no empty graphics collection.
            var graphics = new FwDocClientGraphics(part, "Tags");
            graphics.GetOrCreateNode(1);
            graphics.Rebuild(null);

            Assert.Empty(part.Definition.ClientGraphicsCollection);
        }

        [Fact]
        public void HostReadyRunsTheDelayedReady()
        {
            // The host's ready event runs the add-in's delayed start-up, which writes this text to
            // the status bar.
            host.RaiseReady();
            Assert.Equal("Framework Example ready", host.StatusBarText);
        }

        [Fact]
        public void TrackedDocumentIsRefreshedByACommandAndDroppedOnClose()
        {
            // `GetDocument` returns the same tracked object on repeated calls for one part.
            var document = addin.DocumentManager.GetDocument(part);
            Assert.Same(document, addin.DocumentManager.GetDocument(part));

            // Marks the document as transacted. Running a command refreshes the status back to
            // normal.
            document.Status = FwDocumentStatus.kTransacted;
            part.SelectSet.Select(top);
            Button("TagCommand").Execute();
            Assert.Equal(FwDocumentStatus.kNormal, document.Status);

            // Closing the part removes it from the add-in's tracked documents.
            part.Close(true);
            Assert.Empty(addin.DocumentManager.Documents);
        }

        [Fact]
        public void EnvironmentIsEnteredThroughTheEnvironmentManager()
        {
            // Passes the environment to the environment manager, which calls `OnEnter` and makes
            // its native environment current.
            var environment = new TagsEnvironment(addin);
            addin.EnvironmentManager.SetCurrentEnvironment(environment);

            Assert.True(environment.Entered);
            Assert.Same(environment.NativeEnvironment, addin.EnvironmentManager.GetCurrentEnvironment());
        }

        [Fact]
        public void BrokenLayoutFallsBackToDefaultsAndInvalidMenuItemIsLeftOut()
        {
            // Nothing is selected, so the context menu leaves Tag out.
            Assert.Equal(new[] { "ShowTagCommand" }, ContextMenu());

            // The layout text is truncated XML, so loading falls back to the default ribbon: the
            // panel is visible and has all three buttons.
            Reload("<ribbonCustomizations version=");
            Assert.True(Panel().Visible);
            Assert.Equal(3, Panel().CommandControls.Count);
        }

        /// <summary>An environment of an add-in, which notes that it was entered.</summary>
        private sealed class TagsEnvironment : FwEnvironment
        {
            /// <summary>
            /// Registers under the display name "Tags" and the given internal name.
            /// </summary>
            public TagsEnvironment(FwAddinServer addin) : base(addin, "Tags", "id_FrameworkTagsEnvironment")
            {
            }

            /// <summary>
            /// Stays false until the environment manager enters this environment.
            /// </summary>
            public bool Entered { get; private set; }

            /// <summary>
            /// Records the call so the test can confirm that entering went through the manager.
            /// </summary>
            public override void OnEnter() => Entered = true;
        }
    }
}
