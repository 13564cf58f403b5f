using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using Autodesk.InventorAddins.Common;

namespace FrameworkAddIn
{
    /// <summary>
    /// A short add-in on the framework: a "Tags" panel on the part ribbon with a transacted command
    /// that tags the selected entities and an interactive command that shows the tag of a picked one.
    /// </summary>
    [Guid("af0b7270-0750-4829-a483-5cb5b553a4e3")]
    public class FrameworkAddinServer : FwAddinServer
    {
        public const string TagSet = "FrameworkAddIn";
        public const string TagName = "Tag";

        public FrameworkAddinServer() : base("Framework Example")
        {
        }

        public override int AddinDataVersion => 1;

        // No resources: the buttons take their commands' names and have no icons.
        public override ResourceManager CommandResources => null;

        protected override void OnInitDocumentManager()
        {
            DocumentManager.DocumentFactory = new FwDocumentFactory(invDoc => new FrameworkDocument(DocumentManager, invDoc));
        }

        protected override void OnInitContextMenuManager()
        {
            ContextMenuManager.AllContextMenuGroups.Add(new TagContextMenu(this));
            ContextMenuManager.AllContextMenuGroups.Add(new TagMarkingMenu(this));
        }

        // The host has finished loading: say so in the status bar.
        protected override void OnDelayedReady()
        {
            FwGlobalUtils.InventorApplication.StatusBarText = DisplayName + " ready";
        }

        protected override RibbonCustomizer createRibbonCustomizer()
        {
            return new FrameworkRibbonCustomizer(this);
        }
    }

    /// <summary>
    /// The context menu: Tag, offered only while something is selected, and Show Tag.
    /// </summary>
    public class TagContextMenu : FwContextMenuGroup
    {
        private readonly FwContextMenuItem tag;

        public TagContextMenu(FwAddinServer addin) : base(addin)
        {
            tag = new FwContextMenuItem(addin, nameof(TagCommand));
            AddMenuItem(tag);
            AddMenuItem(new FwContextMenuItem(addin, nameof(ShowTagCommand)) { IsValid = true });
        }

        public override bool IsAvailable(ContextMenuContexts contexts)
        {
            tag.IsValid = FwDocumentUtils.ActiveDocument?.SelectSet.Count > 0;
            return base.IsAvailable(contexts);
        }
    }

    /// <summary>
    /// The linear marking menu: a Tags popup of the two tag commands, and Tag Picked.
    /// </summary>
    public class TagMarkingMenu : FwLinearMarkingMenuGroup
    {
        public TagMarkingMenu(FwAddinServer addin) : base(addin)
        {
            var tags = new FwContextMenuItem(addin, "Tags") { IsValid = true, InternalName = "id_FrameworkTagsMenu", DisplayName = "Tags" };
            tags.AddChild(nameof(TagCommand));
            tags.AddChild(nameof(ShowTagCommand));
            AddMenuItem(tags);
            AddMenuItem(new FwContextMenuItem(addin, nameof(TagPickedCommand)) { IsValid = true });
        }
    }

    public class FrameworkDocument : FwDocument
    {
        public FrameworkDocument(FwDocumentMgr docMgr, Inventor.Document invDoc) : base(docMgr, invDoc)
        {
        }
    }

    public class FrameworkRibbonCustomizer : RibbonCustomizer
    {
        public FrameworkRibbonCustomizer(FwAddinServer addinServer) : base(addinServer)
        {
        }

        protected override string DefaultXMLResource => "FrameworkAddIn.Ribbon.xml";

        // The user's ribbon layout, saved at unload and read back at the next load.
        protected override string CustomXMLFile => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FrameworkAddIn", "Ribbon.xml");

        protected override Dictionary<string, string> RibbonControlNames => new Dictionary<string, string>
        {
            ["id_TabFrameworkExample"] = "Framework",
            ["id_PanelFrameworkTags"] = "Tags",
        };
    }
}
