namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The kind of a cost item, stored in COSTITEMTYPE. Value 1 holds the actual costs and value 2
	/// the projected costs; each value has the name Scenario.cs uses and the name CostItem.cs uses.
	/// </summary>
	public enum CostItemType
	{
		/// <summary>No type set (the column is null).</summary>
		None = 0,
		/// <summary>Actual costs (type 1), as named by Scenario.</summary>
		CostData = 1,
		/// <summary>Actual costs (type 1), as named by CostItem.</summary>
		Timeline = 1,
		/// <summary>Projected costs (type 2), as named by Scenario.</summary>
		Scenario = 2,
		/// <summary>Projected costs (type 2), as named by CostItem.</summary>
		Projected = 2
	}
}
