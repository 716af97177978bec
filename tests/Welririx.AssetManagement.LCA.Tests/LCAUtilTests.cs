/*
 * Checks the LCA figures computed from stored costs: the per-group and per-scenario aggregates,
 * and the compound-growth and discount formulas. PumpGroup seeds one costed group so that both
 * aggregate tests trace the same numbers. Each test builds its own scenario or analysis, so the
 * expected count of two covers only the rows that test created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.AssetManagement.LCA.Tests
{
	public class LCAUtilTests
	{
		/// <summary>A group from the template "Pump" with projected costs 2010 = 1000, 2012 = 1060.9 and an actual cost 2010 = 900.</summary>
		private static ICostGroup PumpGroup(IScenario scenario)
		{
			Db.Ok(scenario.AddNewCostGroup(Db.NewTemplate("Pump")));
			ICostGroup group = scenario.CostGroups.Cast<ICostGroup>().Last();
			foreach (ICostItem item in group.CostItems)
			{
				if (item.CostItemType == CostItemType.Projected)
				{
					Db.Ok(item.LoadAndSetCost(2010, 1000m));
					Db.Ok(item.LoadAndSetCost(2012, 1060.9m));
				}
				else
					Db.Ok(item.LoadAndSetCost(2010, 900m));
			}
			return group;
		}

		[Fact]
		public void CostGroupFiguresListEveryGroupOfTheScenario()
		{
			IScenario scenario = Db.NewScenario(2010, 6, 5);
			ICostGroup pump = PumpGroup(scenario);
			// This group is added directly rather than from a template, so it has no items and
			// each of its figures must come out as zero.
			ICostGroup empty = ServerApplication.NewComponent<ICostGroup>();
			empty.Scenario.ScenarioKey = scenario.ScenarioKey;
			empty.GroupName = "Empty";
			empty.Order = 2;
			Db.Ok(empty.Add());

			Db.Ok(LCAUtil.LoadCostGroupAggregateData(out IList<CostGroupAggregateData> figures, scenario));

			Assert.Equal(2, figures.Count);
			CostGroupAggregateData p = figures.Single(f => f.costGroupKey == pump.CostGroupKey);
			Assert.Equal((pump.Order, pump.GroupName, pump.Description), (p.order, p.name, p.description));
			// Both projected years fall inside 2010-2015, so the total and to-date projected costs
			// agree: 1000 + 1060.9 = 2060.9, and the variance is 2060.9 - 900 = 1160.9.
			Assert.Equal(2060.9m, p.totalProjectedCosts);
			Assert.Equal(2060.9m, p.projectedCostsToDate);
			Assert.Equal(900m, p.actualCostsToDate);
			Assert.Equal(1160.9m, p.variance);
			// The NPV year is 2010, so the 2010 cost counts in full and the 2012 cost is
			// discounted two years at 5%: 1060.9 / 1.05² = 1060.9 / 1.1025.
			Assert.Equal(1000m + 1060.9m / 1.1025m, p.totalNPV, 6);
			// The only costed group holds the whole total; the empty group's share is 0.
			Assert.Equal(100m, p.percentTotal);
			CostGroupAggregateData e = figures.Single(f => f.costGroupKey == empty.CostGroupKey);
			Assert.Equal(("Empty", 0m, 0m, 0m), (e.name, e.totalProjectedCosts, e.totalNPV, e.percentTotal));
		}

		[Fact]
		public void ScenarioFiguresListEveryScenarioOfTheAnalysis()
		{
			ILifeCycleAnalysis analysis = Db.NewAnalysis();
			IScenario costed = Db.NewScenario(2010, 6, 5, analysis);
			PumpGroup(costed);
			IScenario bare = Db.NewScenario(2020, 10, 3, analysis);
			bare.Description = "changed";
			Db.Ok(bare.Update());

			Db.Ok(LCAUtil.LoadScenarioAggregateData(out IList<ScenarioAggregateData> figures, analysis));

			Assert.Equal(2, figures.Count);
			ScenarioAggregateData c = figures.Single(f => f.scenarioKey == costed.ScenarioKey);
			Assert.Equal(1000m + 1060.9m / 1.1025m, c.totalNPV, 6);
			Assert.Equal("tester", c.updatedBy);
			Assert.InRange(c.lastUpdated, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
			// The end year is the start year plus the years minus one: 2010 + 6 - 1 = 2015, and
			// for the bare scenario 2020 + 10 - 1 = 2029.
			Assert.Equal((costed.ScenarioName, 2010, 6, 2015, 2010, 5m), (c.scenarioName, c.startYear, c.scenarioYears, c.endYear, c.NPVYear, c.discountRate));
			ScenarioAggregateData b = figures.Single(f => f.scenarioKey == bare.ScenarioKey);
			Assert.Equal((0m, 2029, "changed", "tester"), (b.totalNPV, b.endYear, b.description, b.updatedBy));
			Assert.Equal(bare.LastModifiedDateTime, b.lastUpdated);
		}

		[Fact]
		public void FutureCostCompoundsAndNPVDiscounts()
		{
			// Yearly compounding gives 1000 × 1.03⁴ = 1125.50881, and discounting gives 1000 /
			// 1.05² = 907.02947846 to eight places.
			Assert.Equal(1125.50881m, LCAUtil.CalculateFutureCost(4, 1000m, 3m), 8);
			Assert.Equal(907.02947846m, LCAUtil.CalculateNPV(2, 1000m, 5m), 8);
		}
	}
}
