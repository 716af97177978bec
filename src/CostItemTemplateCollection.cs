using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// A collection of type CostItemTemplateCollection and its base type is CostItemTemplateCollectionBase.
	/// </summary>
	[Serializable()]
	public class CostItemTemplateCollection : CostItemTemplateCollectionBase, ICostItemTemplateCollection
	{
		#region Constructors/Destructors

		/// <summary>
		/// Constructor for the CostItemTemplateCollection class.
		/// </summary>
		public CostItemTemplateCollection() : base() { }

		/// <summary>
		/// This is the constructor that is used during deserialization.
		/// </summary>
		/// <param name="info">A serialization info structure.</param>
		/// <param name="context">A streaming context value.</param>
		public CostItemTemplateCollection(
			 SerializationInfo info,
			 StreamingContext context
			 )
			: base(info, context)
		{ }
		#endregion
	}
}
