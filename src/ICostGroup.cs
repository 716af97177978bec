using System;
using System.Data;
using Welririx.Core;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns and children of a cost group (see <see cref="CostGroupBase"/>).
	/// </summary>
	public interface ICostGroupBase : Welririx.Core.Business.IComponent
	{
		int CostGroupKey { get; set; }
		ICostItemCollection CostItems { get; }
		String Description { get; set; }
		String GroupName { get; set; }
		int Order { get; set; }
		IScenario Scenario { get; set; }
	}

	/// <summary>
	/// A cost group of a scenario, with the methods of <see cref="CostGroup"/>.
	/// </summary>
	public interface ICostGroup : ICostGroupBase
	{
		Result SyncronizeCostGroups(int newStartYear, int newEndYear, int oldStartYear, int oldEndYear);
		Result CloneCostGroupFrom(ICostGroup originalCostGroup);
		Result GetCostSummary(out DataSet totalCosts, CostItemType costType, bool groupByCostYear);
		Result ValidateCostGroup();
	}

	/// <summary>
	/// The filter columns of a collection of cost groups (see <see cref="CostGroupCollectionBase"/>).
	/// </summary>
	public interface ICostGroupCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int CostGroupKey { get; set; }
		int Scenario { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of cost groups.
	/// </summary>
	public interface ICostGroupCollection : ICostGroupCollectionBase
	{
	}
}
