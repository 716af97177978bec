using System;

namespace Welririx.AssetManagement.LCA
{
	#region CostYearItemCollection
	/// <summary>
	/// This is the collection class for the <see cref="CostYearItem"/>.
	/// </summary>
	[Serializable()]
    public class CostYearItemCollection : CostYearItemCollectionBase, ICostYearItemCollection
    {
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CostYearItemCollection"/>.
		/// </summary>
		public CostYearItemCollection()
			: base()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CostYearItemCollection"/>.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CostYearItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}

	#endregion
}
