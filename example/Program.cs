// The host's part, and no more: a session on the configured database (LCA_CONNECTION), an analysis
// with a scenario, a cost group from a template, recurring costs, and the figures of both.
using System;
using System.Collections.Generic;
using Welririx.AssetManagement.LCA;
using Welririx.Core;

ServerApplication.StartSession("example");
// The timestamp goes into the analysis and template names, so each run creates new names.
string run = DateTime.Now.ToString("yyyyMMdd-HHmmss");

ILifeCycleAnalysis analysis = ServerApplication.NewComponent<ILifeCycleAnalysis>();
analysis.AnalysisName = "Pump station " + run;
Check(analysis.Add());

IScenario scenario = ServerApplication.NewComponent<IScenario>();
// The scenario is linked by the analysis key, which is set only after analysis.Add() succeeds and
// returns the generated key.
scenario.Analysis.AnalysisKey = analysis.AnalysisKey;
scenario.ScenarioName = "Base case";
scenario.StartYear = 2020;
scenario.ScenarioYears = 10;
scenario.NPVYear = 2020;
scenario.DiscountRate = 5;
scenario.DefaultCostIncrease = 3;
Check(scenario.Add());

ICostGroupTemplate template = ServerApplication.NewComponent<ICostGroupTemplate>();
template.GroupName = "Maintenance " + run;
template.Description = "Inspections and overhauls";
string[] items = { "Inspection", "Overhaul" };
for (int i = 0; i < items.Length; i++)
{
	ICostItemTemplate item = (ICostItemTemplate)template.CostItems.NewChild();
	item.ItemName = items[i];
	// Each item's Order is its position plus one: Inspection gets 1 and Overhaul gets 2.
	item.Order = i + 1;
}
Check(template.Add());
Check(scenario.AddNewCostGroup(template));

// The loop keeps the last group enumerated. If there are none, group stays null and the next line
// throws.
ICostGroup group = null;
foreach (ICostGroup g in scenario.CostGroups)
	group = g;
ICostItem overhaul = ServerApplication.NewComponent<ICostItem>();
// Projected has value 2, the same as CostItemType.Scenario.
Check(overhaul.LoadCost(group.CostGroupKey, CostItemType.Projected, "Overhaul"));
// The call passes an amount of 1000, start year 2020, 10 years, a period of 2 and an increase of 3
// per year.
Check(overhaul.AddRecurringCosts(1000, scenario.StartYear, scenario.ScenarioYears, 2, scenario.DefaultCostIncrease));

Check(LCAUtil.LoadCostGroupAggregateData(out IList<CostGroupAggregateData> groups, scenario));
Console.WriteLine("Cost groups of scenario '{0}' ({1}-{2}, {3} % to {4}):", scenario.ScenarioName, scenario.StartYear, scenario.EndYear, scenario.DiscountRate, scenario.NPVYear);
foreach (CostGroupAggregateData g in groups)
	Console.WriteLine("  {0}. {1}: projected {2:F2}, to date {3:F2}, actual to date {4:F2}, variance {5:F2}, NPV {6:F2}, {7:F1} % of the scenario",
		g.order, g.name, g.totalProjectedCosts, g.projectedCostsToDate, g.actualCostsToDate, g.variance, g.totalNPV, g.percentTotal);

Check(LCAUtil.LoadScenarioAggregateData(out IList<ScenarioAggregateData> scenarios, analysis));
Console.WriteLine("Scenarios of analysis '{0}':", analysis.AnalysisName);
foreach (ScenarioAggregateData s in scenarios)
	Console.WriteLine("  {0}: NPV {1:F2}, years {2}-{3}, last changed by {4}", s.scenarioName, s.totalNPV, s.startYear, s.endYear, s.updatedBy);

ServerApplication.EndSession();

// Any failing Result becomes an exception carrying its text. The script stops there, and
// EndSession is not reached.
static void Check(Result result)
{
	if (!result.IsSuccess)
		throw new InvalidOperationException(result.ToString());
}
