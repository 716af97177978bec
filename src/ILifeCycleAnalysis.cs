using System;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns and children of a life cycle analysis (see <see cref="LifeCycleAnalysisBase"/>).
	/// </summary>
	public interface ILifeCycleAnalysisBase : Welririx.Core.Business.IComponent
	{
		Int32 AnalysisKey { get; set; }
		String AnalysisName { get; set; }
		Welririx.AssetManagement.IAsset Asset { get; set; }
		Welririx.AssetManagement.IAssetType AssetType { get; set; }
		String Description { get; set; }
		DateTime ExpireDate { get; set; }
		IScenarioCollection Scenarios { get; }
	}

	/// <summary>
	/// A life cycle analysis, with the methods of <see cref="LifeCycleAnalysis"/>.
	/// </summary>
	public interface ILifeCycleAnalysis : ILifeCycleAnalysisBase
	{
		Welririx.Core.Result ValidateLifeCycleAnalysis();
	}

	/// <summary>
	/// The filter columns of a collection of life cycle analyses (see <see cref="LifeCycleAnalysisCollectionBase"/>).
	/// </summary>
	public interface ILifeCycleAnalysisCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		Int32 AnalysisKey { get; set; }
		Int32 Asset { get; set; }
		Int32 AssetType { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of life cycle analyses.
	/// </summary>
	public interface ILifeCycleAnalysisCollection : ILifeCycleAnalysisCollectionBase
	{
		/// <summary>
		/// The analysis at the given position of the loaded collection.
		/// </summary>
		ILifeCycleAnalysis this[int index] => (ILifeCycleAnalysis)((Welririx.Core.Business.ComponentCollection)this)[index];
	}
}
