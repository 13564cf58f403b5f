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
        private readonly Application host = new Application();
        private readonly FrameworkAddinServer addin = new FrameworkAddinServer();
        private readonly PartDocument part;
        private readonly Face top;

        public FrameworkTests()
        {
            var model = new ModelFile();
            model.Bodies.Add(new BodyData { Name = "Solid1" });
            model.Bodies[0].Faces.Add(new FaceData { Name = "Top", Surface = "plane", Origin = new double[] { 0, 0, 1 }, Normal = new double[] { 0, 0, 1 } });
            model.WorkPoints.Add(new WorkPointData { Name = "Center", Point = new double[] { 0, 0, 0 } });
            var path = Path.Combine(Path.GetTempPath(), "framework-" + Guid.NewGuid().ToString("N") + ".json");
            model.Write(path);
            addin.Activate(new AddInSite(host), true);
            part = (PartDocument)host.Documents.OpenWithOptions(path, null, true);
            top = (Face)part.FindEntity("face", "Solid1/Top");
        }

        public void Dispose() => addin.Deactivate();

        [Fact]
        public void ButtonClickTagsTheSelectionInOneTransaction()
        {
            var tab = ((Inventor.UserInterfaceManager)host.UserInterfaceManager).Ribbons["Part"].RibbonTabs[(object)"id_TabFrameworkExample"];
            var panel = tab.RibbonPanels.Cast<Inventor.RibbonPanel>().Single(p => p.InternalName == "id_PanelFrameworkTags");
            Assert.Equal(new[] { "TagCommand", "ShowTagCommand" }, panel.CommandControls.Cast<Inventor.CommandControl>().Select(c => c.InternalName));

            part.SelectSet.Select(top);
            host.CommandManager.ControlDefinitions["TagCommand"].Execute();
            host.CommandManager.ControlDefinitions["TagCommand"].Execute();

            var transactions = ((TransactionManager)host.TransactionManager).Committed;
            Assert.Equal(new[] { "Tag Selection", "Tag Selection" }, transactions.Select(t => t.DisplayName));
            Assert.True(FwTagUtils.GetTag(top, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string tag));
            Assert.Equal("T2", tag);

            // The interactive command shows the tag of the face picked while it runs.
            host.CommandManager.ControlDefinitions["ShowTagCommand"].Execute();
            Assert.True(host.CommandManager.Interaction.Select.Pick(top, top.PointOnFace));
            Assert.Equal("Tag: T2", host.StatusBarText);
        }

        [Fact]
        public void TagCommandWithNothingSelectedAbortsItsTransaction()
        {
            host.CommandManager.ControlDefinitions["TagCommand"].Execute();

            var transactions = (TransactionManager)host.TransactionManager;
            Assert.Empty(transactions.Committed);
            Assert.Equal("Tag Selection", Assert.Single(transactions.Aborted).DisplayName);
            Assert.False(FwTagUtils.GetTag(part, FrameworkAddinServer.TagSet, "LastTag", out _));
        }

        [Fact]
        public void TagsOnAFaceAndAWorkPointSurviveSaveAndReopen()
        {
            part.SelectSet.Select(top);
            part.SelectSet.Select(part.FindEntity("point", "Center"));
            host.CommandManager.ControlDefinitions["TagCommand"].Execute();
            var saved = Path.Combine(Path.GetTempPath(), "framework-" + Guid.NewGuid().ToString("N") + ".json");
            part.SaveAs(saved, false);
            part.Close(true);

            var reopened = (PartDocument)host.Documents.OpenWithOptions(saved, null, true);
            Assert.True(FwTagUtils.GetTag(reopened.FindEntity("face", "Solid1/Top"), FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string faceTag));
            Assert.True(FwTagUtils.GetTag(reopened.FindEntity("point", "Center"), FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string pointTag));
            Assert.Equal(new[] { "T1", "T2" }, new[] { faceTag, pointTag });
        }

        [Fact]
        public void TagIsReplacedAndReadBackOnlyAsText()
        {
            Assert.True(FwTagUtils.AddTag(top, "Set", "Name", "first"));
            Assert.True(FwTagUtils.AddTag(top, "Set", "Name", "second"));
            Assert.True(FwTagUtils.IsTaggedEntity(top, "Set", "Name", "second"));

            top.AttributeSets["Set"].Add("Count", Inventor.ValueTypeEnum.kIntegerType, 3);
            Assert.False(FwTagUtils.GetTag(top, "Set", "Count", out string value));
            Assert.Null(value);
            Assert.False(FwTagUtils.AddTag(new object(), "Set", "Name", "x"));
        }
    }
}
