using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// A collection of items representative of the CostItem component.
	/// </summary>
	[Serializable]
	public class CostItemCollection: CostItemCollectionBase, ICostItemCollection
	{
		#region Constructors

		/// <summary>
		/// Constructs a new CostItemCollection.
		/// </summary>
		public CostItemCollection()
			: base()
		{
		}

		/// <summary>
		/// [For internal use]
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
		public CostItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads items in this collection for the given cost group and item type.
		/// </summary>
		/// <param name="costGrp">cost group object</param>
		/// <param name="itemType">cost item type</param>
		/// <returns>Result object</returns>
		public Result LoadByCostType(ICostGroup costGrp, CostItemType itemType)
		{
			Result rslt = Result.Success;

			DBOperativeCollection filters = new DBOperativeCollection();
			DBOperativeCollection sorts = new DBOperativeCollection();

			// Every load is limited to the given cost group, so costGrp must not be null.
			filters.Add<ICostItem>(x => x.CostGroup.CostGroupKey == costGrp.CostGroupKey);

			EnumerationUtil costItemTypeEnum = Welririx.Core.ServerApplication.EnumerationsConfig.GetEnumerationUtil(typeof(CostItemType));
			object underlyingType = costItemTypeEnum.GetUnderlyingValue(itemType, false);
			// The type filter is added only when the configured underlying value is an int;
			// otherwise every cost type in the group is loaded.
			if (underlyingType is int)
				filters.Add(new IDOperativeByCommonID("AssetManagement.LCA", "CostItem.CostItemType", ComparisonOperator.Equal, Converter.CastToInt(underlyingType)));
			// Items come back in ascending CostItem.Order, their display order.
			sorts.Add(new IDOperativeByCommonID("AssetManagement.LCA", "CostItem.Order", OrderByDirection.Ascending));

			// Load's result is combined into rslt, so a failed load makes the returned Result fail
			// even though rslt starts as Success.
			rslt += Load(null, filters, sorts, true, true);

			return rslt;
		}

		#endregion
	}
}
