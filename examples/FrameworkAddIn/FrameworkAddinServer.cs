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
        }

        protected override RibbonCustomizer createRibbonCustomizer()
        {
            return new FrameworkRibbonCustomizer(this);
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
