using System;
using Welririx.Core;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns and children of a cost item (see <see cref="CostItemBase"/>).
	/// </summary>
	public interface ICostItemBase : Welririx.Core.Business.IComponent
	{
		ICostGroup CostGroup { get; set; }
		int CostItemKey { get; set; }
		CostItemType CostItemType { get; set; }
		string Name { get; set; }
		int Order { get; set; }
		ICostYearItemCollection YearlyCosts { get; }
	}

	/// <summary>
	/// A cost item of a cost group, with the methods of <see cref="CostItem"/>.
	/// </summary>
	public interface ICostItem : ICostItemBase
	{
		Result UpdateProjectedCostItem();
		Result AddProjectedCostItem();
		Result DeleteProjectedCostItem();
		Result LoadCost(int costGroupKey, CostItemType costType, string costName);
		Result ValidateProjectedCostItem();
		Result AddRecurringCosts(decimal amount, int startYear, int numYears, int period, decimal costIncreasePerYear);
		Result LoadAndSetCost(int year, decimal cost);
		Result SyncronizeCostItem(int newStartYear, int newEndYear, int oldStartYear, int oldEndYear);
		Result CloneCostItemFrom(ICostItem originalCostItem);
	}

	/// <summary>
	/// The filter columns of a collection of cost items (see <see cref="CostItemCollectionBase"/>).
	/// </summary>
	public interface ICostItemCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int CostGroup { get; set; }
		int CostItemKey { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of cost items, with the loads of <see cref="CostItemCollection"/>.
	/// </summary>
	public interface ICostItemCollection : ICostItemCollectionBase
	{
		Result LoadByCostType(ICostGroup costGrp, CostItemType itemType);
	}
}
