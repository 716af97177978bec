using System.Data;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class TemplateTests
	{
		/// <summary>"name:order" of the template's item templates as the database holds them, in Order.</summary>
		private static string[] ItemsInDb(int templateKey)
		{
			return Db.Rows("SELECT itemname, orderno FROM assetmanagement_lca.costitemtemplate WHERE costgroupkey = @p0 ORDER BY orderno, itemname", templateKey)
				.Cast<DataRow>().Select(r => r["itemname"] + ":" + r["orderno"]).ToArray();
		}

		private static int TemplatesNamed(string name)
		{
			return Db.Rows("SELECT 1 FROM assetmanagement_lca.costgrouptemplate WHERE groupname = @p0", name).Count;
		}

		/// <summary>A new unsaved template with the name.</summary>
		private static ICostGroupTemplate NewTemplate(string name)
		{
			ICostGroupTemplate template = ServerApplication.NewComponent<ICostGroupTemplate>();
			template.GroupName = name;
			return template;
		}

		// A group template is added with its item templates in one save, updated and deleted with them.
		[Fact]
		public void AddsTemplateWithItemsThenUpdatesAndDeletesIt()
		{
			string name = Db.Unique("Pumps");
			ICostGroupTemplate template = NewTemplate(name);
			template.Description = "Pump station";
			foreach (string item in new[] { "Labour", "Parts" })
			{
				ICostItemTemplate child = (ICostItemTemplate)template.CostItems.NewChild();
				child.ItemName = item;
				child.Order = item == "Labour" ? 1 : 2;
			}
			Db.Ok(template.Add());
			int key = template.CostGroupTemplateKey;
			Assert.True(key > 1);
			Assert.Equal(new[] { "Labour:1", "Parts:2" }, ItemsInDb(key));

			ICostGroupTemplate loaded = Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = key);
			loaded.Description = "Pump station and mains";
			Db.Ok(loaded.Update());
			Assert.Equal("Pump station and mains", Db.Rows("SELECT description FROM assetmanagement_lca.costgrouptemplate WHERE costgrouptemplatekey = @p0", key)[0][0]);

			Db.Ok(Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = key).Delete());
			Assert.Equal(0, TemplatesNamed(name));
			Assert.Empty(ItemsInDb(key));
		}

		// Listing every template leaves out the table's null record (key 1).
		[Fact]
		public void ListsSavedTemplatesWithoutTheNullRecord()
		{
			int first = Db.NewTemplate("Labour").CostGroupTemplateKey;
			int second = Db.NewTemplate("Parts").CostGroupTemplateKey;
			ICostGroupTemplateCollection templates = ServerApplication.NewComponent<ICostGroupTemplateCollection>();
			Db.Ok(templates.Load());
			int[] keys = templates.Cast<ICostGroupTemplate>().Select(t => t.CostGroupTemplateKey).ToArray();
			Assert.Contains(first, keys);
			Assert.Contains(second, keys);
			Assert.DoesNotContain(1, keys);
		}

		// A name used by another template is refused on add (nothing is saved) and on update;
		// a template keeps its own name on update.
		[Fact]
		public void RefusesTemplateNameUsedByAnotherTemplate()
		{
			ICostGroupTemplate first = Db.NewTemplate("Labour");
			ICostGroupTemplate second = Db.NewTemplate("Parts");

			ICostGroupTemplate copy = NewTemplate(first.GroupName);
			ICostItemTemplate item = (ICostItemTemplate)copy.CostItems.NewChild();
			item.ItemName = Db.Unique("Fuel");
			item.Order = 1;
			Result added = copy.Add();
			Assert.Equal(new[] { Welririx.Core.Metadata.IDS.Meta.LCACostGroupTemplateAlreadyDefined }, Db.Codes(added));
			Assert.Contains("A cost group template with this name already exists.", added.ToString());
			Assert.Equal(1, TemplatesNamed(first.GroupName));
			Assert.Empty(Db.Rows("SELECT 1 FROM assetmanagement_lca.costitemtemplate WHERE itemname = @p0", item.ItemName));

			ICostGroupTemplate renamed = Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = second.CostGroupTemplateKey);
			renamed.GroupName = first.GroupName;
			Assert.Equal(new[] { Welririx.Core.Metadata.IDS.Meta.LCACostGroupTemplateAlreadyDefined }, Db.Codes(renamed.Update()));
			Assert.Equal(1, TemplatesNamed(second.GroupName));

			ICostGroupTemplate own = Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = first.CostGroupTemplateKey);
			own.Description = "Staff";
			Db.Ok(own.Update());
		}

		// Every item template needs a name and an order of at least 1; a bad item refuses the
		// whole template.
		[Fact]
		public void RefusesTemplateWithItemLackingNameOrOrder()
		{
			string noName = Db.Unique("No name");
			ICostGroupTemplate template = NewTemplate(noName);
			((ICostItemTemplate)template.CostItems.NewChild()).Order = 1;
			Assert.Equal(new[] { 597144289106771L }, Db.Codes(template.Add()));

			string noOrder = Db.Unique("No order");
			template = NewTemplate(noOrder);
			((ICostItemTemplate)template.CostItems.NewChild()).ItemName = "Labour";
			Assert.Equal(new[] { 597144289106772L }, Db.Codes(template.Add()));

			Assert.Equal(0, TemplatesNamed(noName) + TemplatesNamed(noOrder));
		}

		// An item name is found among the template's item templates whatever its case.
		[Fact]
		public void FindsDuplicateItemIgnoringCase()
		{
			ICostGroupTemplate template = Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = Db.NewTemplate("Labour", "Parts").CostGroupTemplateKey);
			Assert.True(template.DuplicateItemExists("LABOUR"));
			Assert.True(template.DuplicateItemExists("parts"));
			Assert.False(template.DuplicateItemExists("Fuel"));
		}

		// Removing an item template moves the later ones up in Order; an unknown key changes nothing.
		[Fact]
		public void RemovingItemTemplateMovesLaterItemsUp()
		{
			ICostGroupTemplate saved = Db.NewTemplate("A", "B", "C", "D");
			int key = saved.CostGroupTemplateKey;
			int removed = Db.Rows("SELECT costitemtemplatekey FROM assetmanagement_lca.costitemtemplate WHERE costgroupkey = @p0 AND itemname = 'B'", key)[0].Field<int>(0);

			ICostGroupTemplate template = Db.Load<ICostGroupTemplate>(t => t.CostGroupTemplateKey = key);
			Db.Ok(template.RemoveCostItemTemplate(removed));
			Assert.Equal(new[] { "A:1", "C:2", "D:3" }, ItemsInDb(key));

			Result unknown = template.RemoveCostItemTemplate(removed);
			Assert.True(unknown.IsSuccess && unknown.IsNoDataFound);
			Assert.Equal(new[] { "A:1", "C:2", "D:3" }, ItemsInDb(key));
		}

		// CostItemTemplate on its own: add to a saved template, update, delete.
		[Fact]
		public void AddsUpdatesAndDeletesItemTemplate()
		{
			int key = Db.NewTemplate("Labour").CostGroupTemplateKey;
			ICostItemTemplate item = ServerApplication.NewComponent<ICostItemTemplate>();
			item.CostGroupTemplate.CostGroupTemplateKey = key;
			item.ItemName = "Parts";
			item.Order = 2;
			Db.Ok(item.Add());
			Assert.Equal(new[] { "Labour:1", "Parts:2" }, ItemsInDb(key));

			ICostItemTemplate loaded = ServerApplication.NewComponent<ICostItemTemplate>();
			loaded.CostItemTemplateKey = item.CostItemTemplateKey;
			loaded.ItemName = "Spares";
			Db.Ok(loaded.Update());
			Assert.Equal(new[] { "Labour:1", "Spares:2" }, ItemsInDb(key));

			Db.Ok(loaded.Delete());
			Assert.Equal(new[] { "Labour:1" }, ItemsInDb(key));
		}

		// An item template is found by its name within the given group template only.
		[Fact]
		public void LoadsItemTemplateByNameAndGroupKey()
		{
			Db.NewTemplate("Labour", "Parts");
			int key = Db.NewTemplate("Parts", "Labour").CostGroupTemplateKey;

			ICostItemTemplate item = ServerApplication.NewComponent<ICostItemTemplate>();
			Db.Ok(item.LoadByNameAndGroupKey("Labour", key));
			Assert.Equal(key, item.CostGroupTemplate.CostGroupTemplateKey);
			Assert.Equal("Labour", item.ItemName);
			Assert.Equal(2, item.Order);

			Assert.True(ServerApplication.NewComponent<ICostItemTemplate>().LoadByNameAndGroupKey("Fuel", key).IsNoDataFound);
		}
	}
}
