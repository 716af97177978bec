using System.Data;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class CostGroupTests
	{
		private const long DuplicateGroupName = 59714405180297999L;

		/// <summary>"name:order" of the scenario's groups as the database holds them, in Order.</summary>
		private static string[] GroupsInDb(IScenario scenario)
		{
			return Db.Rows("SELECT groupname, orderno FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0 ORDER BY orderno, groupname", scenario.ScenarioKey)
				.Cast<DataRow>().Select(r => r["groupname"] + ":" + r["orderno"]).ToArray();
		}

		// Add, update and delete a group of a scenario.
		[Fact]
		public void AddsUpdatesAndDeletesGroup()
		{
			IScenario scenario = Db.NewScenario();
			ICostGroup group = Db.NewGroup(scenario, "Maintenance", 1);
			group.Description = "Yearly upkeep";
			Db.Ok(group.Add());
			Assert.True(group.CostGroupKey > 1);
			Assert.Equal(new[] { "Maintenance:1" }, GroupsInDb(scenario));

			ICostGroup loaded = Db.Load<ICostGroup>(g => g.CostGroupKey = group.CostGroupKey);
			loaded.GroupName = "Repairs";
			Db.Ok(loaded.Update());
			DataRow row = Db.Rows("SELECT groupname, description FROM assetmanagement_lca.costgroup WHERE costgroupkey = @p0", group.CostGroupKey)[0];
			Assert.Equal("Repairs", row["groupname"]);
			Assert.Equal("Yearly upkeep", row["description"]);

			Db.Ok(Db.Load<ICostGroup>(g => g.CostGroupKey = group.CostGroupKey).Delete());
			Assert.Empty(GroupsInDb(scenario));
		}

		// A name is refused only when another group of the same scenario has it, on add and on update.
		[Fact]
		public void RefusesGroupNameUsedInSameScenarioOnly()
		{
			IScenario scenario = Db.NewScenario();
			ICostGroup first = Db.NewGroup(scenario, "Energy", 1);
			Db.Ok(first.Add());
			ICostGroup second = Db.NewGroup(scenario, "Water", 2);
			Db.Ok(second.Add());

			Result added = Db.NewGroup(scenario, "Energy", 3).Add();
			Assert.False(added.IsSuccess);
			Assert.Equal(new[] { DuplicateGroupName }, Db.Codes(added));
			Assert.Contains("A cost group with this name already exists in the scenario.", added.ToString());

			ICostGroup renamed = Db.Load<ICostGroup>(g => g.CostGroupKey = second.CostGroupKey);
			renamed.GroupName = "Energy";
			Assert.Equal(new[] { DuplicateGroupName }, Db.Codes(renamed.Update()));
			Assert.Equal(new[] { "Energy:1", "Water:2" }, GroupsInDb(scenario));

			ICostGroup own = Db.Load<ICostGroup>(g => g.CostGroupKey = first.CostGroupKey);
			own.Description = "Power and gas";
			Db.Ok(own.Update());

			IScenario other = Db.NewScenario();
			Db.Ok(Db.NewGroup(other, "Energy", 1).Add());
			Assert.Equal(new[] { "Energy:1" }, GroupsInDb(other));
		}

		// Deleting a group moves the later groups of its scenario (and no other) up one place.
		[Fact]
		public void DeleteMovesLaterGroupsOfScenarioUp()
		{
			IScenario scenario = Db.NewScenario();
			int[] keys = new int[4];
			for (int i = 0; i < 4; i++)
			{
				ICostGroup group = Db.NewGroup(scenario, "G" + (i + 1), i + 1);
				Db.Ok(group.Add());
				keys[i] = group.CostGroupKey;
			}
			IScenario other = Db.NewScenario();
			Db.Ok(Db.NewGroup(other, "Other", 3).Add());

			Db.Ok(Db.Load<ICostGroup>(g => g.CostGroupKey = keys[1]).Delete());

			Assert.Equal(new[] { "G1:1", "G3:2", "G4:3" }, GroupsInDb(scenario));
			Assert.Equal(new[] { "Other:3" }, GroupsInDb(other));
		}

		// The renumbering runs inside the delete's transaction; when a later group cannot be
		// updated, the delete is undone and the orders stay as they were.
		[Fact]
		public void DeleteIsUndoneWhenRenumberingFails()
		{
			IScenario scenario = Db.NewScenario();
			ICostGroup first = Db.NewGroup(scenario, "G1", 1);
			Db.Ok(first.Add());
			Db.Ok(Db.NewGroup(scenario, "G2", 2).Add());
			// Two later groups with one name (which the module itself would refuse) make the
			// renumbering update fail its name check.
			Db.Rows("INSERT INTO assetmanagement_lca.costgroup (scenariokey, groupname, orderno) VALUES (@p0, 'G2', 3) RETURNING costgroupkey", scenario.ScenarioKey);

			Result deleted = Db.Load<ICostGroup>(g => g.CostGroupKey = first.CostGroupKey).Delete();

			Assert.False(deleted.IsSuccess);
			Assert.Contains(DuplicateGroupName, Db.Codes(deleted));
			Assert.Equal(new[] { "G1:1", "G2:2", "G2:3" }, GroupsInDb(scenario));
		}

		// The group's costs of one type, per year in ascending order or as one grand total.
		[Fact]
		public void SumsGroupCostsOfTypeByYearOrInTotal()
		{
			IScenario scenario = Db.NewScenario(2010, 3);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour", "Parts")));
			ICostGroup group = Db.Load<ICostGroup>(g => g.CostGroupKey = Db.Rows("SELECT costgroupkey FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0", scenario.ScenarioKey)[0].Field<int>(0));
			SetCost(group, CostItemType.Projected, "Labour", 2012, 100m);
			SetCost(group, CostItemType.Projected, "Labour", 2010, 40.5m);
			SetCost(group, CostItemType.Projected, "Parts", 2010, 9.25m);
			SetCost(group, CostItemType.Timeline, "Labour", 2011, 7m);

			Db.Ok(group.GetCostSummary(out DataSet byYear, CostItemType.Projected, true));
			DataRowCollection rows = byYear.Tables[0].Rows;
			Assert.Equal(new[] { 2010, 2011, 2012 }, rows.Cast<DataRow>().Select(r => Converter.CastToInt(r[1])));
			Assert.Equal(new[] { 49.75m, 0m, 100m }, rows.Cast<DataRow>().Select(r => Converter.ConvertToDecimal(r[0])));

			Db.Ok(group.GetCostSummary(out DataSet total, CostItemType.Projected, false));
			Assert.Single(total.Tables[0].Rows);
			Assert.Equal(149.75m, Converter.ConvertToDecimal(total.Tables[0].Rows[0][0]));

			Db.Ok(group.GetCostSummary(out DataSet actual, CostItemType.Timeline, false));
			Assert.Equal(7m, Converter.ConvertToDecimal(actual.Tables[0].Rows[0][0]));
		}

		private static void SetCost(ICostGroup group, CostItemType type, string name, int year, decimal cost)
		{
			ICostItem item = ServerApplication.NewComponent<ICostItem>();
			Db.Ok(item.LoadCost(group.CostGroupKey, type, name));
			Db.Ok(item.LoadAndSetCost(year, cost));
		}
	}
}
