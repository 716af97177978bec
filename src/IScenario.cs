using System;
using System.Data;
using Welririx.Core;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns and children of a scenario (see <see cref="ScenarioBase"/>).
	/// </summary>
	public interface IScenarioBase : Welririx.Core.Business.IComponent
	{
		ILifeCycleAnalysis Analysis { get; set; }
		ICostGroupCollection CostGroups { get; }
		decimal DefaultCostIncrease { get; set; }
		string Description { get; set; }
		decimal DiscountRate { get; set; }
		int NPVYear { get; set; }
		int ScenarioKey { get; set; }
		string ScenarioName { get; set; }
		int ScenarioYears { get; set; }
		int StartYear { get; set; }
	}

	/// <summary>
	/// A scenario of an analysis, with the methods of <see cref="Scenario"/>.
	/// </summary>
	public interface IScenario : IScenarioBase
	{
		int EndYear { get; }
		Result SyncronizeCostGroups();
		Result CloneScenario(string newScenarioName);
		Result CloneScenarioFrom(IScenario originalScenario);
		Result ValidateScenario();
		Result AddNewCostGroup(ICostGroupTemplate costGrpTemplate);
		Result GetCostSummary(out DataSet totalCosts);
	}

	/// <summary>
	/// The filter columns of a collection of scenarios (see <see cref="ScenarioCollectionBase"/>).
	/// </summary>
	public interface IScenarioCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int Analysis { get; set; }
		int ScenarioKey { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of scenarios.
	/// </summary>
	public interface IScenarioCollection : IScenarioCollectionBase
	{
	}
}
