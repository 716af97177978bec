/*
 * Checks the cost item component against the database, most of all its projected operations.
 * Saving a projected item, of type 2, is expected to save a partner item of type 1 with the same
 * name, order and years but zero costs. Renames, reorders and deletes are expected to carry over
 * to that partner. Helpers make a fresh scenario 2000-2005 and group for each test, and an unsaved
 * item whose YearlyCosts children hold the given costs. Each assertion compares against a text
 * dump of the group's items read back by SQL.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class CostItemTests
	{
		/// <summary>A saved cost group of a new scenario 2000-2005.</summary>
		private static ICostGroup NewGroup()
		{
			// The unique group name keeps groups made by different tests, or twice in one test,
			// from clashing.
			ICostGroup group = Db.NewGroup(Db.NewScenario(2000, 6), Db.Unique("Group"), 1);
			Db.Ok(group.Add());
			return group;
		}

		/// <summary>A new projected item of the group with a row for each year from firstYear, holding the costs given.</summary>
		private static ICostItem NewItem(ICostGroup group, string name, int order, int firstYear, params decimal[] costs)
		{
			ICostItem item = ServerApplication.NewComponent<ICostItem>();
			// A null group leaves the item's group key unset, which the missing-group case below
			// relies on.
			if (group != null)
				item.CostGroup.CostGroupKey = group.CostGroupKey;
			item.Name = name;
			item.Order = order;
			for (int i = 0; i < costs.Length; i++)
			{
				// Each cost becomes a new year child in turn, so costs[i] lands on firstYear + i:
				// from 2000 with 10, 20, 30.5 gives 2000=10, 2001=20, 2002=30.5.
				ICostYearItem year = (ICostYearItem)item.YearlyCosts.NewChild();
				year.Year = firstYear + i;
				year.Cost = costs[i];
			}
			return item;
		}

		/// <summary>"type name order: year=cost ..." for every item of the group, by type and name.</summary>
		private static List<string> Items(ICostGroup group)
		{
			List<string> items = new List<string>();
			// Ordering by type, then name, keeps the dump stable: every type 1 row comes before
			// the type 2 rows, and names sort alphabetically within a type.
			foreach (DataRow item in Db.Rows("SELECT costitemkey, costitemtype, name, orderno FROM assetmanagement_lca.costitem WHERE costgroupkey = @p0 ORDER BY costitemtype, name", group.CostGroupKey))
			{
				// COALESCE makes a cleared cost read as 0, and the 0.#### format drops trailing
				// zeros, so 30.5000 prints as 30.5 while 1125.5088 keeps four places.
				IEnumerable<string> years = Db.Rows("SELECT itemyear, COALESCE(totcst, 0) FROM assetmanagement_lca.costyearitem WHERE costitemkey = @p0 ORDER BY itemyear", item[0])
					.Cast<DataRow>().Select(r => r[0] + "=" + ((decimal)r[1]).ToString("0.####"));
				items.Add(item[1] + " " + item[2] + " " + item[3] + ":" + string.Concat(years.Select(y => " " + y)));
			}
			return items;
		}

		[Fact]
		public void AddProjectedCostItemSavesItAndItsTimelinePartner()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 3, 2000, 10m, 20m, 30.5m);

			Db.Ok(item.AddProjectedCostItem());

			// The partner of type 1 is expected with the same name, order and years at cost 0,
			// followed by the item itself as type 2 with its costs.
			Assert.Equal(new[] { "1 Labour 3: 2000=0 2001=0 2002=0", "2 Labour 3: 2000=10 2001=20 2002=30.5" }, Items(group));
			// The key left on the instance must be that of the type 2 row, not the partner's.
			Assert.Equal(2, (int)Db.Rows("SELECT costitemtype FROM assetmanagement_lca.costitem WHERE costitemkey = @p0", item.CostItemKey)[0][0]);
		}

		[Fact]
		public void UpdateProjectedCostItemRenamesAndReordersItsPartner()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 1, 2000, 10m);
			Db.Ok(item.AddProjectedCostItem());

			item.Name = "Work";
			item.Order = 4;
			// Only the item is changed; the expected dump shows the partner following both the new
			// name and the new order while its cost stays 0.
			Db.Ok(item.UpdateProjectedCostItem());

			Assert.Equal(new[] { "1 Work 4: 2000=0", "2 Work 4: 2000=10" }, Items(group));
		}

		[Fact]
		public void DeleteProjectedCostItemDeletesItAndItsPartnerWithTheirYears()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 1, 2000, 10m, 20m);
			Db.Ok(item.AddProjectedCostItem());
			Db.Ok(NewItem(group, "Parts", 2, 2000, 5m).AddProjectedCostItem());

			Db.Ok(item.DeleteProjectedCostItem());

			// Parts, added after Labour, must survive together with its partner.
			Assert.Equal(new[] { "1 Parts 2: 2000=0", "2 Parts 2: 2000=5" }, Items(group));
			// The deleted item's year rows must be gone as well, not only the item row.
			Assert.Empty(Db.Rows("SELECT 1 FROM assetmanagement_lca.costyearitem WHERE costitemkey = @p0", item.CostItemKey));
		}

		[Fact]
		public void LoadCostAndLoadByCostTypeFindTheItemsOfAType()
		{
			ICostGroup group = NewGroup();
			Db.Ok(NewItem(group, "Parts", 2, 2000, 5m).AddProjectedCostItem());
			Db.Ok(NewItem(group, "Labour", 1, 2000, 7m).AddProjectedCostItem());

			ICostItemCollection projected = ServerApplication.NewComponent<ICostItemCollection>();
			// Only the two type 2 items are expected back, and Labour, which was added second,
			// must come first.
			Db.Ok(projected.LoadByCostType(group, CostItemType.Projected));
			Assert.Equal(new[] { "Labour 1 2", "Parts 2 2" },
				projected.Cast<ICostItem>().Select(i => i.Name + " " + i.Order + " " + (int)i.CostItemType));

			// Labour's Timeline partner and both Parts items have lower keys than the item sought.
			ICostItem labour = ServerApplication.NewComponent<ICostItem>();
			Db.Ok(labour.LoadCost(group.CostGroupKey, CostItemType.Projected, "Labour"));
			// Confirms that the key LoadCost found is the type 2 Labour row, not one of the
			// lower-keyed rows.
			Assert.Equal(new object[] { 2, "Labour" }, Db.Rows("SELECT costitemtype, name FROM assetmanagement_lca.costitem WHERE costitemkey = @p0", labour.CostItemKey)[0].ItemArray);
		}

		[Fact]
		public void AddRecurringCostsSetsEveryPeriodthYearCompounded()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 1, 2000, 0m, 0m, 0m, 0m, 0m, 0m);
			Db.Ok(item.AddProjectedCostItem());

			// The expected values fit 1000 set every second year from 2000 and compounded at 3
			// percent a year: 2002 gets 1000 × 1.03² = 1060.9, 2004 gets 1000 × 1.03⁴ = 1125.5088,
			// and the odd years stay 0.
			Db.Ok(item.AddRecurringCosts(1000m, 2000, 6, 2, 3m));

			Assert.Equal("2 Labour 1: 2000=1000 2001=0 2002=1060.9 2003=0 2004=1125.5088 2005=0", Items(group)[1]);
		}

		[Fact]
		public void AddRecurringCostsLeavesYearsWithoutARowAlone()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 1, 2000, 0m, 0m, 0m);
			Db.Ok(item.AddProjectedCostItem());

			Db.Ok(item.AddRecurringCosts(1000m, 2000, 6, 2, 3m));

			// The item only has rows for 2000-2002, so the 2004 cost is dropped and no row is
			// created for it.
			Assert.Equal("2 Labour 1: 2000=1000 2001=0 2002=1060.9", Items(group)[1]);
		}

		[Fact]
		public void AddProjectedCostItemRefusesAnItemWithoutGroupOrWithATakenName()
		{
			ICostGroup group = NewGroup();
			Db.Ok(NewItem(group, "Labour", 1, 2000, 10m).AddProjectedCostItem());
			// The same name in another group is no clash.
			Db.Ok(NewItem(NewGroup(), "Labour", 1, 2000, 10m).AddProjectedCostItem());

			// No group key is set, so this add must be refused with a code of its own, distinct
			// from the name-clash code.
			Result noGroup = NewItem(null, "Parts", 2, 2000, 10m).AddProjectedCostItem();
			Result sameName = NewItem(group, "Labour", 2, 2000, 99m).AddProjectedCostItem();
			ICostItem parts = NewItem(group, "Parts", 2, 2000, 5m);
			Db.Ok(parts.AddProjectedCostItem());
			parts.Name = "Labour";
			Result renamed = parts.UpdateProjectedCostItem();

			Assert.Equal(new[] { 597141071209833L }, Db.Codes(noGroup));
			Assert.Equal(new[] { 59714107120983998L }, Db.Codes(sameName));
			Assert.Equal(new[] { 59714107120983998L }, Db.Codes(renamed));
			// None of the refused writes reached the table: Parts keeps its name and Labour keeps
			// its cost of 10.
			Assert.Equal(new[] { "1 Labour 1: 2000=0", "1 Parts 2: 2000=0", "2 Labour 1: 2000=10", "2 Parts 2: 2000=5" }, Items(group));
		}

		[Fact]
		public void AddProjectedCostItemThatFailsAfterItsPartnerLeavesNeitherBehind()
		{
			ICostGroup group = NewGroup();
			ICostItem item = NewItem(group, "Labour", 1, 2000, 10m, 20m);
			// A year row that claims to be saved already but has no row: the partner copies only
			// its year, so the partner is written and the item's own Add fails updating this row.
			ICostYearItem missing = (ICostYearItem)item.YearlyCosts.NewChild();
			// A key of int.MaxValue marks the year row as saved although no matching row exists.
			missing.CostYearItemKey = int.MaxValue;
			missing.Year = 2002;

			Result result = item.AddProjectedCostItem();

			Assert.Contains((long)ResultCode.ComponentErrorInvalidRecord, Db.Codes(result));
			// The empty dump shows the partner written before the failure was not kept either.
			Assert.Empty(Items(group));
		}
	}
}
