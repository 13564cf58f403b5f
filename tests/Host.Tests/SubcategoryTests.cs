/*
 * Tests for subcategories. StartWithSubcategories starts a session with BCD export and subcategory
 * assignment flagged on, signs in, waits for the dev panel, and then opens bracket.json.
 * NewSubcategory adds a subcategory under the Generic Models node and types its name into the
 * label edit. Each test checks the result three ways: in the parameters manager, in the browser
 * nodes, and in the document's attribute JSON. It also checks that the session recorded no
 * failures.
 */
using System.Linq;
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using InventorHost;
using InventorHostRunner;
using Xunit;

namespace Host.Tests
{
    /// <summary>The subcategory job of the BIM add-in (flag enableSubcategoryAssignment served).</summary>
    public partial class BimAddInTests
    {
        private Session StartWithSubcategories()
        {
            var s = StartWithFlags("{\"enable-bcd-file-export\": true, \"enableSubcategoryAssignment\": true}");
            s.Run("sign in alice");
            // This polls up to 100 times at 100 ms until the dev panel shows; the document is
            // opened only after that.
            for (int i = 0; i < 100 && !Panel(s, "BimContentDevPanel").Visible; i++) s.Run("wait 100");
            s.Run("open bracket.json");
            return s;
        }

        /// <summary>A new subcategory's label goes into edit (the add-in's F2 to the host's main window); the text entered names it.</summary>
        private static void NewSubcategory(Session s, string name)
        {
            s.Run("pick node Subcategories: Generic Models");
            s.Run("click MIDAddSubCategoryCmd");
            // This polls up to 50 times, about five seconds, until the host's browser panes report
            // a label in edit. The cast exposes the host's Editing property.
            for (int i = 0; i < 50 && ((BrowserPanes)s.Host.Documents.Active.BrowserPanes).Editing == null; i++) s.Run("wait 100");
            s.Run("enter " + name);
            s.Run("wait 300");
        }

        /// <summary>
        /// This reads the document-level attribute string; the tests search it for quoted
        /// subcategory names.
        /// </summary>
        private static string DocumentData(Session s) => (string)s.Host.Documents.Active.AttributeSets["MIDBIMDocumentAttributeSet"]["MIDBIMDocumentAttribute"].Value;

        [Fact]
        public void ANewSubcategoryIsNamedInItsLabelEdit()
        {
            var s = StartWithSubcategories();

            NewSubcategory(s, "Pipes");

            // Assert.Single fails unless exactly one custom subcategory exists, so zero or a
            // duplicate both fail.
            var subCategory = Assert.Single(Data(s).ParametersManager.RevitSubCategories, c => c.IsCustom);
            Assert.Equal("Pipes", subCategory.Name);
            // The full path joins the document, the parent node and the new label with colons.
            Assert.Contains(((BrowserPanes)s.Host.Documents.Active.BrowserPanes).AllNodes, n => n.FullPath == "bracket:Subcategories: Generic Models:Pipes");
            // The quotes make the match a JSON string value, not any text containing Pipes.
            Assert.Contains("\"Pipes\"", DocumentData(s));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void AnItemAssignedAndRemovedLeavesASubcategoryThatDeletesWithoutAsking()
        {
            var s = StartWithSubcategories();
            NewSubcategory(s, "Pipes");
            // The sketch entity is fetched first so it can serve as the geometry reference when
            // looking up its subcategory.
            var sketch = (Inventor.PlanarSketch)s.Host.Documents.Active.FindEntity("sketch", "Sketch1");
            s.Run("pick node Pipes");
            s.Run("right-click");
            s.Run("click MIDAddItemToSubCategoryCmd");
            s.Run("pick sketch Sketch1");
            s.Run("click AppContextual_DoneCmd");
            // The lookup maps the sketch back to the subcategory it was assigned to.
            var subCategory = Data(s).ParametersManager.GetSubCategoryInfoByGeometryReference(sketch);
            // The null-conditional turns a failed lookup into an Equal failure rather than a
            // NullReferenceException.
            Assert.Equal("Pipes", subCategory?.Name);

            // The remove-item command's work once its message box is answered OK.
            Assert.True(subCategory.RemoveGeometryElementReference(sketch));
            Assert.Null(Data(s).ParametersManager.GetSubCategoryInfoByGeometryReference(sketch));
            // With no item left, the delete asks nothing.
            s.Run("pick node Pipes");
            s.Run("right-click");
            s.Run("click MIDDeleteSubCategoryCmd");

            Assert.DoesNotContain(Data(s).ParametersManager.RevitSubCategories, c => c.Name == "Pipes");
            // This matches on the label alone, so a Pipes node under any parent would fail it.
            Assert.DoesNotContain(((BrowserPanes)s.Host.Documents.Active.BrowserPanes).AllNodes, n => n.Definition.Label == "Pipes");
            Assert.DoesNotContain("\"Pipes\"", DocumentData(s));
            Assert.Equal(0, s.Failures);
        }

        [Fact]
        public void RemoveItemWithNoItemOfASubcategorySelectedAsksNothing()
        {
            var s = StartWithSubcategories();
            NewSubcategory(s, "Pipes");
            // The committed transaction count is taken after setup. An unchanged count later means
            // the remove command committed nothing.
            var committed = ((TransactionManager)s.Host.TransactionManager).Committed.Count;

            s.Run("pick sketch Sketch1");
            s.Run("click MIDRemoveItemFromSubCategoryCmd");

            Assert.Equal(committed, ((TransactionManager)s.Host.TransactionManager).Committed.Count);
            Assert.Equal(0, s.Failures);
        }
    }
}
