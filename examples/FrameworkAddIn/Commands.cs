using System.Linq;
using Autodesk.InventorAddins.Common;
using Inventor;

namespace FrameworkAddIn
{
    /// <summary>
    /// Tags each selected entity with the next number of the document, in one transaction.
    /// </summary>
    public class TagCommand : FwTxnCommand
    {
        protected override string RequestId => nameof(TagRequest);
    }

    public class TagRequest : FwRequest
    {
        public override string DisplayName => "Tag Selection";

        protected override void OnExecute(Document document, NameValueMap args)
        {
            if (document.SelectSet.Count == 0)
                throw new FwCmdAbortedException("nothing is selected to tag");

            // The document keeps the last number given, so tags stay unique across clicks.
            FwTagUtils.GetTag(document, FrameworkAddinServer.TagSet, "LastTag", out string last);
            int number = last == null ? 0 : int.Parse(last);
            foreach (object entity in document.SelectSet.Cast<object>().ToList())
            {
                number++;
                if (!FwTagUtils.AddTag(entity, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, "T" + number))
                    throw new FwCmdAbortedException("the selection holds an entity that cannot be tagged");
            }
            FwTagUtils.AddTag(document, FrameworkAddinServer.TagSet, "LastTag", number.ToString());
        }
    }

    /// <summary>
    /// Shows the tag of each picked entity in the status bar until the command ends.
    /// </summary>
    public class ShowTagCommand : FwInteractiveCommand
    {
        public ShowTagCommand()
        {
            UseSelectEvents = true;
        }

        protected override void OnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice,
            Point ModelPosition, Point2d ViewPosition, View View)
        {
            var tags = JustSelectedEntities.Cast<object>().Select(entity =>
                FwTagUtils.GetTag(entity, FrameworkAddinServer.TagSet, FrameworkAddinServer.TagName, out string tag) ? tag : "untagged");
            FwGlobalUtils.InventorApplication.StatusBarText = "Tag: " + string.Join(", ", tags);
        }

        protected override void OnExecute()
        {
        }
    }

    /// <summary>
    /// Tags the entities picked while its dialog is open, in one transaction when the dialog's OK is pressed.
    /// </summary>
    public class TagPickedCommand : FwTxnInteractiveCommand
    {
        public TagPickedCommand()
        {
            UseSelectEvents = true;
        }

        protected override string RequestId => nameof(TagRequest);

        protected override void CreateDialog()
        {
            Dialog = new FwCommandDialog(this);
        }

        // A pick joins the document's selection, which the tag request tags.
        protected override void OnSelect(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice,
            Point ModelPosition, Point2d ViewPosition, View View)
        {
            foreach (object entity in JustSelectedEntities)
                FwDocumentUtils.ActiveDocument.SelectSet.Select(entity);
        }
    }
}
