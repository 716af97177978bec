using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Xml.Serialization;
using Welririx.Foundation;
using Welririx.Foundation.Reflection;
using Welririx.Core;
using Welririx.Database;
using Welririx.Busobj;
using Welririx.Shared;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Utility;
using Welririx.Logging;
using Welririx.Security;
using Welririx.Foundation.Business;
using Welririx.Misc;
using Welririx.Foundation.Database;
using Welririx.Extensions;
using Welririx.Extensions.Session;
using Welririx.Extensions.Cache;
using Welririx.Extensions.Messaging;
using Welririx.Extensions.Session.Collections;
using Welririx.Extensions.Cache.Collections;
using Welririx.Extensions.Messaging.Collections;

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
