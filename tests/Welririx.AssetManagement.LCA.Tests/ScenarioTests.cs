/*
 * Exercises the scenario component against the database: adding, validating, updating with
 * realignment of year rows, deleting, building groups from templates, cloning and summarising
 * costs. Results are read back with SQL, so the assertions see what was stored rather than what
 * the objects hold. SetCosts writes a cost for every item and year in range, and ItemRows flattens
 * the stored year rows into ordered strings that can be compared whole.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class ScenarioTests
	{
		/// <summary>
		/// COALESCE shows a year row without a cost as 0. The ORDER BY fixes the order as group,
		/// item, type, then year, so two scenarios with the same content give identical lists.
		/// </summary>
		private const string ItemRowsSql = "SELECT i.costitemtype, i.name, i.orderno, y.itemyear, COALESCE(y.totcst, 0) FROM assetmanagement_lca.costyearitem y JOIN assetmanagement_lca.costitem i ON i.costitemkey = y.costitemkey JOIN assetmanagement_lca.costgroup g ON g.costgroupkey = i.costgroupkey WHERE g.scenariokey = @p0 ORDER BY g.orderno, i.orderno, i.costitemtype, y.itemyear";

		/// <summary>
		/// Single throws when the code is missing or repeated, so the test fails here instead of
		/// reading the wrong message.
		/// </summary>
		private static string Message(Result result, long code)
		{
			return Enumerable.Range(0, result.Count).Select(i => result[i]).Single(e => e.Code == code).Message;
		}

		/// <summary>Sets every year row of every item of the scenario to cost(type, year).</summary>
		private static void SetCosts(IScenario scenario, Func<CostItemType, int, decimal> cost)
		{
			// The scenario is reloaded so that CostGroups includes groups added by
			// AddNewCostGroup; the year range still comes from the passed object, StartYear
			// through EndYear inclusive.
			foreach (ICostGroup group in Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey).CostGroups)
				foreach (ICostItem item in group.CostItems)
					for (int year = scenario.StartYear; year <= scenario.EndYear; year++)
						Db.Ok(item.LoadAndSetCost(year, cost(item.CostItemType, year)));
		}

		/// <summary>The year rows of the scenario's items as "type name year cost" lines, in group, item, type and year order.</summary>
		private static string[] ItemRows(int scenarioKey)
		{
			// The item order column r[2] is used for sorting but left out of the string, and the
			// format 0.#### drops trailing zeros, so 1010.0000 reads as 1010.
			return Db.Rows(ItemRowsSql, scenarioKey).Cast<DataRow>()
				.Select(r => $"{r[0]} {r[1]} {r[3]} {Converter.ConvertToDecimal(r[4]):0.####}").ToArray();
		}

		[Fact]
		public void AddsAScenarioToAnAnalysis()
		{
			ILifeCycleAnalysis analysis = Db.NewAnalysis();
			IScenario scenario = ServerApplication.NewComponent<IScenario>();
			scenario.Analysis.AnalysisKey = analysis.AnalysisKey;
			scenario.ScenarioName = Db.Unique("Scenario");
			scenario.StartYear = 2020;
			scenario.ScenarioYears = 10;
			scenario.NPVYear = 2022;
			scenario.DiscountRate = 4.5m;
			scenario.DefaultCostIncrease = 2.25m;
			Db.Ok(scenario.Add());

			// EndYear is derived rather than set: 2020 + 10 - 1 = 2029.
			Assert.Equal(2029, scenario.EndYear);
			DataRow row = Db.Rows("SELECT analysiskey, scenarioname, startyear, scenarioyears, npvyear, discountrate, defcstinc FROM assetmanagement_lca.scenario WHERE scenariokey = @p0", scenario.ScenarioKey)[0];
			Assert.Equal(new object[] { analysis.AnalysisKey, scenario.ScenarioName, 2020, 10, 2022, 4.5m, 2.25m }, row.ItemArray);
		}

		[Fact]
		public void RefusesBadYearsAndRatesReportingEveryProblem()
		{
			IScenario scenario = ServerApplication.NewComponent<IScenario>();
			scenario.Analysis.AnalysisKey = Db.NewAnalysis().AnalysisKey;
			scenario.ScenarioName = Db.Unique("Scenario");
			scenario.StartYear = 0;
			scenario.ScenarioYears = 1001;
			scenario.NPVYear = 3001;
			scenario.DiscountRate = -0.01m;
			scenario.DefaultCostIncrease = -1;

			// Every failed check is reported, not just the first, so all five codes come back and
			// no row is written.
			Result result = scenario.Add();
			Assert.False(result.IsSuccess);
			Assert.Equal(new[] { 59714424663611994L, 59714424663611995L, 59714424663611996L, 59714424663611998L, 59714424663611999L },
				Db.Codes(result).OrderBy(c => c));
			Assert.Equal("The start year must be between 1 and 3000.", Message(result, 59714424663611998L));
			Assert.Equal("The number of scenario years must be between 1 and 1000.", Message(result, 59714424663611999L));
			Assert.Equal("The NPV year must be between 1 and 3000.", Message(result, 59714424663611994L));
			Assert.Equal("The discount rate must not be negative.", Message(result, 59714424663611996L));
			Assert.Equal("The default cost increase must not be negative.", Message(result, 59714424663611995L));
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.scenario WHERE scenarioname = @p0", scenario.ScenarioName).Count);

			// The other side of each year bound.
			scenario.StartYear = 3001;
			scenario.ScenarioYears = 0;
			scenario.NPVYear = 0;
			scenario.DiscountRate = 0;
			scenario.DefaultCostIncrease = 0;
			// ValidateScenario runs the same checks without saving; zero rates pass, so only the
			// three year codes remain.
			Assert.Equal(new[] { 59714424663611994L, 59714424663611998L, 59714424663611999L },
				Db.Codes(scenario.ValidateScenario()).OrderBy(c => c));

			// The bounds themselves are allowed.
			scenario.StartYear = 3000;
			scenario.ScenarioYears = 1000;
			scenario.NPVYear = 1;
			Db.Ok(scenario.ValidateScenario());
			scenario.StartYear = 1;
			scenario.ScenarioYears = 1;
			scenario.NPVYear = 3000;
			Db.Ok(scenario.ValidateScenario());
		}

		[Fact]
		public void RefusesANameUsedInTheSameAnalysisOnly()
		{
			IScenario first = Db.NewScenario();

			IScenario sameAnalysis = ServerApplication.NewComponent<IScenario>();
			sameAnalysis.Analysis.AnalysisKey = first.Analysis.AnalysisKey;
			sameAnalysis.ScenarioName = first.ScenarioName;
			sameAnalysis.StartYear = 2010;
			sameAnalysis.ScenarioYears = 5;
			sameAnalysis.NPVYear = 2010;
			Result refused = sameAnalysis.Add();
			Assert.False(refused.IsSuccess);
			Assert.Contains(59714424663611997L, Db.Codes(refused));
			Assert.Equal("A scenario with this name already exists in the analysis.", Message(refused, 59714424663611997L));

			// The same object succeeds once it points at another analysis, which shows that the
			// name check is scoped by analysis key.
			sameAnalysis.Analysis.AnalysisKey = Db.NewAnalysis().AnalysisKey;
			Db.Ok(sameAnalysis.Add());
			Assert.Equal(2, Db.Rows("SELECT 1 FROM assetmanagement_lca.scenario WHERE scenarioname = @p0", first.ScenarioName).Count);
		}

		[Fact]
		public void UpdatesAScenario()
		{
			IScenario scenario = Db.Load<IScenario>(s => s.ScenarioKey = Db.NewScenario().ScenarioKey);
			scenario.Description = "Changed";
			scenario.NPVYear = 2012;
			scenario.DiscountRate = 3.75m;
			Db.Ok(scenario.Update());

			IScenario loaded = Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey);
			Assert.Equal("Changed", loaded.Description);
			Assert.Equal(2012, loaded.NPVYear);
			Assert.Equal(3.75m, loaded.DiscountRate);
		}

		[Theory]
		[InlineData(2008, 11)]	// wider on both sides: 2008, 2009 and 2016-2018 are added
		[InlineData(2012, 2)]	// narrower: only 2012 and 2013 remain
		[InlineData(2005, 4)]	// earlier, no overlap: 2005-2008, all new
		public void UpdateRealignsTheYearRowsOfEveryItem(int newStart, int newYears)
		{
			IScenario scenario = Db.NewScenario(2010, 6);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour")));
			// The cost encodes both type and year, so a kept row shows where it came from: type 1
			// in 2013 gets 1013 and type 2 in 2013 gets 2013.
			SetCosts(scenario, (type, year) => (int)type * 1000 + year - 2000);

			IScenario loaded = Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey);
			loaded.StartYear = newStart;
			loaded.ScenarioYears = newYears;
			// Update rebuilds every item's year rows to the new range; years still inside
			// 2010-2015 keep their cost and new years read as 0.
			Db.Ok(loaded.Update());

			IEnumerable<int> years = Enumerable.Range(newStart, newYears);
			// The list is built type first, then year, matching ItemRowsSql; for (2012, 2) it
			// gives 1012, 1013 for type 1 and 2012, 2013 for type 2.
			string[] expected = new[] { 1, 2 }.SelectMany(type => years.Select(year =>
				$"{type} Labour {year} {(year >= 2010 && year <= 2015 ? type * 1000 + year - 2000 : 0)}")).ToArray();
			Assert.Equal(expected, ItemRows(scenario.ScenarioKey));
		}

		[Fact]
		public void UpdateFailsAndKeepsTheYearsWhenAnItemCannotBeRealigned()
		{
			IScenario scenario = Db.NewScenario(2010, 6);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour")));
			IScenario loaded = Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey);
			ICostItem item = loaded.CostGroups.Cast<ICostGroup>().Single().CostItems.Cast<ICostItem>().First();
			// Another user deletes the item after this scenario's groups were read.
			Db.Ok(Db.Load<ICostItem>(i => i.CostItemKey = item.CostItemKey).Delete());

			// Widening to 8 years has to touch the deleted item, so Update fails; the reload still
			// shows 6 years, so the year change is not kept.
			loaded.ScenarioYears = 8;
			Assert.False(loaded.Update().IsSuccess);
			Assert.Equal(6, Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey).ScenarioYears);
		}

		[Fact]
		public void DeletesAScenarioWithItsGroupsItemsAndYears()
		{
			IScenario scenario = Db.NewScenario();
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour", "Parts")));
			// Two template items give four cost items, one per type, each with six year rows: 4 ×
			// 6 = 24.
			Assert.Equal(24, ItemRows(scenario.ScenarioKey).Length);
			// The keys are captured beforehand because the groups that join them to the scenario
			// are gone after the delete; the IN lists below take these four keys.
			object[] itemKeys = Db.Rows("SELECT i.costitemkey FROM assetmanagement_lca.costitem i JOIN assetmanagement_lca.costgroup g ON g.costgroupkey = i.costgroupkey WHERE g.scenariokey = @p0", scenario.ScenarioKey)
				.Cast<DataRow>().Select(r => r[0]).ToArray();

			Db.Ok(Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey).Delete());

			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.scenario WHERE scenariokey = @p0", scenario.ScenarioKey).Count);
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0", scenario.ScenarioKey).Count);
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costitem WHERE costitemkey IN (@p0, @p1, @p2, @p3)", itemKeys).Count);
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costyearitem WHERE costitemkey IN (@p0, @p1, @p2, @p3)", itemKeys).Count);
			// The delete stops at the scenario, so its analysis remains.
			Assert.Equal(1, Db.Rows("SELECT 1 FROM assetmanagement_lca.lcanalysis WHERE analysiskey = @p0", scenario.Analysis.AnalysisKey).Count);
		}

		[Fact]
		public void AddNewCostGroupBuildsAGroupFromTheTemplateAfterTheOthers()
		{
			IScenario scenario = Db.NewScenario(2010, 3);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour")));
			ICostGroupTemplate template = Db.NewTemplate("Fuel", "Tyres");
			Db.Ok(scenario.AddNewCostGroup(template));

			DataRowCollection groups = Db.Rows("SELECT groupname, description, orderno, costgroupkey FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0 ORDER BY orderno", scenario.ScenarioKey);
			Assert.Equal(2, groups.Count);
			// The new group takes order 2, after the existing one, and copies the template's name
			// and description.
			Assert.Equal(new object[] { template.GroupName, template.Description, 2 }, groups[1].ItemArray.Take(3));

			string[] items = Db.Rows("SELECT i.costitemtype, i.name, i.orderno, y.itemyear, COALESCE(y.totcst, 0) FROM assetmanagement_lca.costyearitem y JOIN assetmanagement_lca.costitem i ON i.costitemkey = y.costitemkey WHERE i.costgroupkey = @p0 ORDER BY i.orderno, i.costitemtype, y.itemyear", groups[1][3])
				.Cast<DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]} {r[3]} {Converter.ConvertToDecimal(r[4])}").ToArray();
			// Each item with its order (Fuel 1, Tyres 2), each type, and each year 2010-2012 gets
			// a zero cost, giving 2 × 2 × 3 = 12 rows.
			string[] expected = new[] { "Fuel 1", "Tyres 2" }.SelectMany(nameOrder => new[] { 1, 2 }.SelectMany(type =>
				Enumerable.Range(2010, 3).Select(year => $"{type} {nameOrder} {year} 0"))).ToArray();
			Assert.Equal(expected, items);
		}

		[Fact]
		public void CloneScenarioCopiesTheScenarioUnderTheNewName()
		{
			IScenario original = Db.NewScenario(2010, 3, 4.5m);
			Db.Ok(original.AddNewCostGroup(Db.NewTemplate("Labour", "Parts")));
			// Only projected costs are non-zero, so the clone can match the original row for row.
			SetCosts(original, (type, year) => type == CostItemType.Projected ? year - 2000 : 0);
			string newName = Db.Unique("Clone");

			Db.Ok(Db.Load<IScenario>(s => s.ScenarioKey = original.ScenarioKey).CloneScenario(newName));

			DataRowCollection clones = Db.Rows("SELECT scenariokey, startyear, scenarioyears, npvyear, discountrate FROM assetmanagement_lca.scenario WHERE analysiskey = @p0 AND scenarioname = @p1", original.Analysis.AnalysisKey, newName);
			Assert.Single(clones);
			// The start year, years, NPV year and discount rate come back unchanged under a new
			// key.
			Assert.Equal(new object[] { 2010, 3, 2010, 4.5m }, clones[0].ItemArray.Skip(1));
			int cloneKey = (int)clones[0][0];
			Assert.NotEqual(original.ScenarioKey, cloneKey);
			Assert.Equal(12, ItemRows(cloneKey).Length);
			Assert.Equal(ItemRows(original.ScenarioKey), ItemRows(cloneKey));
			Assert.Equal(
				Db.Rows("SELECT groupname, description, orderno FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0", original.ScenarioKey)[0].ItemArray,
				Db.Rows("SELECT groupname, description, orderno FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0", cloneKey)[0].ItemArray);
		}

		[Fact]
		public void CloneScenarioZeroesTheActualCosts()
		{
			IScenario original = Db.NewScenario(2010, 2);
			Db.Ok(original.AddNewCostGroup(Db.NewTemplate("Labour")));
			SetCosts(original, (type, year) => (int)type * 1000 + year - 2000);
			string newName = Db.Unique("Clone");

			Db.Ok(Db.Load<IScenario>(s => s.ScenarioKey = original.ScenarioKey).CloneScenario(newName));

			int cloneKey = (int)Db.Rows("SELECT scenariokey FROM assetmanagement_lca.scenario WHERE scenarioname = @p0", newName)[0][0];
			// The original holds 1010, 1011 for type 1 and 2010, 2011 for type 2; the clone keeps
			// type 2, zeroes type 1, and leaves the original untouched.
			Assert.Equal(new[] { "1 Labour 2010 0", "1 Labour 2011 0", "2 Labour 2010 2010", "2 Labour 2011 2011" }, ItemRows(cloneKey));
			Assert.Equal(new[] { "1 Labour 2010 1010", "1 Labour 2011 1011", "2 Labour 2010 2010", "2 Labour 2011 2011" }, ItemRows(original.ScenarioKey));
		}

		[Fact]
		public void CloneScenarioRefusesANameInUseInTheAnalysis()
		{
			ILifeCycleAnalysis analysis = Db.NewAnalysis();
			IScenario original = Db.NewScenario(analysis: analysis);
			Db.Ok(original.AddNewCostGroup(Db.NewTemplate("Labour")));
			IScenario other = Db.NewScenario(analysis: analysis);

			Result result = Db.Load<IScenario>(s => s.ScenarioKey = original.ScenarioKey).CloneScenario(other.ScenarioName);

			Assert.False(result.IsSuccess);
			Assert.Contains(59714424663611997L, Db.Codes(result));
			// The refused clone leaves nothing behind: there are still two scenarios and only the
			// original's group.
			Assert.Equal(2, Db.Rows("SELECT 1 FROM assetmanagement_lca.scenario WHERE analysiskey = @p0", analysis.AnalysisKey).Count);
			Assert.Equal(1, Db.Rows("SELECT 1 FROM assetmanagement_lca.costgroup g JOIN assetmanagement_lca.scenario s ON s.scenariokey = g.scenariokey WHERE s.analysiskey = @p0", analysis.AnalysisKey).Count);
		}

		[Fact]
		public void GetCostSummaryGivesTheTotalsOfEachYearInOrder()
		{
			IScenario scenario = Db.NewScenario(2010, 3);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour", "Parts")));
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Fuel")));
			// Three items across two groups each cost 100.5 + (year - 2010) projected and 10
			// otherwise, so 2011 sums to 3 × 101.5 = 304.5 and 3 × 10 = 30.
			SetCosts(scenario, (type, year) => type == CostItemType.Projected ? 100.5m + year - 2010 : 10);

			Db.Ok(Db.Load<IScenario>(s => s.ScenarioKey = scenario.ScenarioKey).GetCostSummary(out DataSet summary));

			// The columns are the projected total, the other total and the year, with rows sorted
			// by year.
			string[] rows = summary.Tables[0].Rows.Cast<DataRow>()
				.Select(r => $"{Converter.ConvertToDecimal(r[0])} {Converter.ConvertToDecimal(r[1])} {r[2]}").ToArray();
			Assert.Equal(new[] { "301.5 30 2010", "304.5 30 2011", "307.5 30 2012" }, rows);
		}
	}
}
