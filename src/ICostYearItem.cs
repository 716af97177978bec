using System;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns of a cost year item (see <see cref="CostYearItemBase"/>).
	/// </summary>
	public interface ICostYearItemBase : Welririx.Core.Business.IComponent
	{
		decimal Cost { get; set; }
		ICostItem CostItem { get; set; }
		int CostYearItemKey { get; set; }
		int Year { get; set; }
	}

	/// <summary>
	/// The cost of a cost item in one year.
	/// </summary>
	public interface ICostYearItem : ICostYearItemBase
	{
	}

	/// <summary>
	/// The filter columns of a collection of cost year items (see <see cref="CostYearItemCollectionBase"/>).
	/// </summary>
	public interface ICostYearItemCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int CostItem { get; set; }
		int CostYearItemKey { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of cost year items.
	/// </summary>
	public interface ICostYearItemCollection : ICostYearItemCollectionBase
	{
	}
}
