/*
 * Exercises the analysis component against the database through the session the Db helper opens in
 * its static constructor. Each test makes its own uniquely named analyses, scenarios and templates
 * and acts through the component. It then checks the stored rows with direct SQL through Db.Rows
 * rather than trusting the component's own state. The tests share one connection and run one at a
 * time, so rows left by one test stay visible to later ones, and the unique names keep them from
 * clashing.
 */
using System;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class AnalysisTests
	{
		[Fact]
		public void AddsLoadsUpdatesAndDeletesAnAnalysis()
		{
			ILifeCycleAnalysis analysis = ServerApplication.NewComponent<ILifeCycleAnalysis>();
			analysis.AnalysisName = Db.Unique("Analysis");
			analysis.Description = "First";
			Db.Ok(analysis.Add());
			// Add must have filled in a database key on this same instance; the test only requires
			// it to be greater than 1.
			Assert.True(analysis.AnalysisKey > 1);

			// A fresh instance loaded by key, so the checks see what was stored rather than what
			// the added instance still holds; Db.Load also fails the test when no row matched.
			ILifeCycleAnalysis loaded = Db.Load<ILifeCycleAnalysis>(a => a.AnalysisKey = analysis.AnalysisKey);
			Assert.Equal(analysis.AnalysisName, loaded.AnalysisName);
			Assert.Equal("First", loaded.Description);

			// An update that keeps its own name is not a duplicate.
			loaded.Description = "Second";
			Db.Ok(loaded.Update());
			// Read back with SQL so the check does not depend on the component's load; Db.Rows
			// binds the key to @p0.
			Assert.Equal("Second", Db.Rows("SELECT description FROM assetmanagement_lca.lcanalysis WHERE analysiskey = @p0", analysis.AnalysisKey)[0][0]);

			Db.Ok(loaded.Delete());
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.lcanalysis WHERE analysiskey = @p0", analysis.AnalysisKey).Count);
		}

		[Fact]
		public void RefusesADuplicateNameOnAddAndUpdate()
		{
			ILifeCycleAnalysis first = Db.NewAnalysis();
			ILifeCycleAnalysis other = Db.NewAnalysis();

			ILifeCycleAnalysis second = ServerApplication.NewComponent<ILifeCycleAnalysis>();
			second.AnalysisName = first.AnalysisName;
			Result added = second.Add();
			Assert.False(added.IsSuccess);
			// The refusal is recognised by its code among the result's non-zero entry codes, not
			// by its message text.
			Assert.Contains(597142034429963999L, Db.Codes(added));

			other.AnalysisName = first.AnalysisName;
			Result updated = other.Update();
			Assert.False(updated.IsSuccess);
			Assert.Contains(597142034429963999L, Db.Codes(updated));

			// Neither refused write may have reached the table: exactly one row still carries the
			// name.
			Assert.Equal(1, Db.Rows("SELECT 1 FROM assetmanagement_lca.lcanalysis WHERE analysisname = @p0", first.AnalysisName).Count);
		}

		[Fact]
		public void DeletingAnAnalysisRemovesItsScenariosAndEverythingUnderThem()
		{
			ILifeCycleAnalysis analysis = Db.NewAnalysis();
			IScenario scenario = Db.NewScenario(analysis: analysis);
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Labour")));
			// Keys of the cost items made by adding a one-item template; the test expects two item
			// rows for that single template item.
			object[] itemKeys = Db.Rows("SELECT i.costitemkey FROM assetmanagement_lca.costitem i JOIN assetmanagement_lca.costgroup g ON g.costgroupkey = i.costgroupkey WHERE g.scenariokey = @p0", scenario.ScenarioKey)
				.Cast<System.Data.DataRow>().Select(r => r[0]).ToArray();
			Assert.Equal(2, itemKeys.Length);

			// Deletes through a freshly loaded instance, then checks every level below the
			// analysis: scenarios, groups, items and year rows.
			Db.Ok(Db.Load<ILifeCycleAnalysis>(a => a.AnalysisKey = analysis.AnalysisKey).Delete());

			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.scenario WHERE analysiskey = @p0", analysis.AnalysisKey).Count);
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costgroup WHERE scenariokey = @p0", scenario.ScenarioKey).Count);
			// The key array is passed as the params values, so its two keys bind to @p0 and @p1;
			// the count asserted above guarantees exactly two.
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costitem WHERE costitemkey IN (@p0, @p1)", itemKeys).Count);
			Assert.Equal(0, Db.Rows("SELECT 1 FROM assetmanagement_lca.costyearitem WHERE costitemkey IN (@p0, @p1)", itemKeys).Count);
		}

		[Fact]
		public void IsNotEffectiveOnceTheExpireDateIsPast()
		{
			ILifeCycleAnalysis expired = Db.NewAnalysis();
			// Yesterday's expire date must make the analysis not effective, while today's, checked
			// next, keeps it effective, so the expire day itself still counts.
			expired.ExpireDate = DateTime.Today.AddDays(-1);
			Db.Ok(expired.Update());
			ILifeCycleAnalysis current = Db.NewAnalysis();
			current.ExpireDate = DateTime.Today;
			Db.Ok(current.Update());

			Assert.False(Db.Load<ILifeCycleAnalysis>(a => a.AnalysisKey = expired.AnalysisKey).IsEffective);
			Assert.True(Db.Load<ILifeCycleAnalysis>(a => a.AnalysisKey = current.AnalysisKey).IsEffective);
			// An analysis saved with no expire date at all is expected to be effective.
			Assert.True(Db.NewAnalysis().IsEffective);
		}

		[Fact]
		public void ScenariosListsTheScenariosOfTheAnalysis()
		{
			ILifeCycleAnalysis analysis = Db.NewAnalysis();
			IScenario a = Db.NewScenario(analysis: analysis);
			IScenario b = Db.NewScenario(analysis: analysis);
			// A scenario of another, new analysis, which must not appear in the list.
			Db.NewScenario();

			IScenarioCollection scenarios = Db.Load<ILifeCycleAnalysis>(a => a.AnalysisKey = analysis.AnalysisKey).Scenarios;
			// Keys are sorted before comparing, so the test does not depend on the order in which
			// the collection returns them.
			Assert.Equal(new[] { a.ScenarioKey, b.ScenarioKey }, scenarios.Cast<IScenario>().Select(s => s.ScenarioKey).OrderBy(k => k));
		}
	}
}
