/*
 * Checks adding, updating and deleting one year's cost row directly through the year component.
 * Each test works on a fresh projected item that has no year rows, in a new group of a new
 * scenario. Updates and deletes go through a new instance that holds only the key. Results are
 * read back with SQL, where a NULL cost shows as the text null.
 */
using System.Data;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class CostYearItemTests
	{
		/// <summary>A saved projected cost item without years, in a new group of a new scenario.</summary>
		private static ICostItem NewItem()
		{
			ICostGroup group = Db.NewGroup(Db.NewScenario(2000, 6), Db.Unique("Group"), 1);
			Db.Ok(group.Add());
			ICostItem item = ServerApplication.NewComponent<ICostItem>();
			item.CostGroup.CostGroupKey = group.CostGroupKey;
			item.CostItemType = CostItemType.Projected;
			item.Name = "Labour";
			item.Order = 1;
			// A plain Add of the item alone; each test adds its year rows itself.
			Db.Ok(item.Add());
			return item;
		}

		private static ICostYearItem YearOfKey(int key)
		{
			ICostYearItem year = ServerApplication.NewComponent<ICostYearItem>();
			year.CostYearItemKey = key;
			return year;
		}

		/// <summary>A new unsaved row of the item for the year.</summary>
		private static ICostYearItem NewYear(ICostItem item, int year, decimal cost)
		{
			ICostYearItem row = ServerApplication.NewComponent<ICostYearItem>();
			row.CostItem.CostItemKey = item.CostItemKey;
			row.Year = year;
			row.Cost = cost;
			return row;
		}

		/// <summary>"year=cost" for every row of the cost item, by year; NULL reads as "null".</summary>
		private static string[] Years(int costItemKey)
		{
			// Casting the cost to text before COALESCE lets a NULL be told apart from zero in the
			// compared strings.
			return Db.Rows("SELECT itemyear, COALESCE(totcst::text, 'null') FROM assetmanagement_lca.costyearitem WHERE costitemkey = @p0 ORDER BY itemyear", costItemKey)
				.Cast<DataRow>().Select(r => r[0] + "=" + r[1]).ToArray();
		}

		[Fact]
		public void AddUpdateAndDeleteAYearsCost()
		{
			ICostItem item = NewItem();
			ICostYearItem year = NewYear(item, 2001, 12.345678m);

			Db.Ok(year.Add());
			// The stored cost keeps four decimal places, so 12.345678 is expected back as 12.3457.
			Assert.Equal(new[] { "2001=12.3457" }, Years(item.CostItemKey));

			// Update and delete use an instance with only the key set, so neither may need the
			// other fields loaded first.
			ICostYearItem changed = YearOfKey(year.CostYearItemKey);
			changed.Cost = 20.5m;
			Db.Ok(changed.Update());
			Assert.Equal(new[] { "2001=20.5" }, Years(item.CostItemKey));

			Db.Ok(YearOfKey(year.CostYearItemKey).Delete());
			Assert.Empty(Years(item.CostItemKey));
		}

		[Fact]
		public void UpdatingACostToZeroClearsIt()
		{
			ICostItem item = NewItem();
			ICostYearItem year = NewYear(item, 2001, 7m);
			Db.Ok(year.Add());

			ICostYearItem changed = YearOfKey(year.CostYearItemKey);
			changed.Cost = 0m;
			Db.Ok(changed.Update());

			// A cost updated to zero is expected to be stored as NULL rather than 0.
			Assert.Equal(new[] { "2001=null" }, Years(item.CostItemKey));
		}

		[Fact]
		public void AddingACostToAMissingCostItemIsRefused()
		{
			ICostItem item = NewItem();
			// Deleting the item first leaves the year row's item key pointing at no row.
			Db.Ok(item.Delete());
			ICostYearItem year = NewYear(item, 2001, 7m);

			Result result = year.Add();

			// The add must be refused with a code and must leave no year row behind.
			Assert.Contains(597146032252741L, Db.Codes(result));
			Assert.Empty(Years(item.CostItemKey));
		}
	}
}
