/*
 * Typed collection of Scenario components. Both constructors defer to ScenarioCollectionBase,
 * which sets the Scenario table, its SCENARIOKEY column and the ANALYSISKEY link to the parent
 * analysis.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

using System.Xml.Serialization;
using System.Xml.Schema;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;




namespace Welririx.AssetManagement.LCA
{
	[Serializable]
	public class ScenarioCollection : ScenarioCollectionBase, IScenarioCollection
	{
		#region Constructors/Finalizer

		public ScenarioCollection() 
			: base()
		{	}

		public ScenarioCollection(SerializationInfo info, StreamingContext context) 
			: base(info, context)
		{	}
		#endregion
	}
}
