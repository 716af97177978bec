using System;
using Welririx.Core;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns of a cost item template (see <see cref="CostItemTemplateBase"/>).
	/// </summary>
	public interface ICostItemTemplateBase : Welririx.Core.Business.IComponent
	{
		ICostGroupTemplate CostGroupTemplate { get; set; }
		int CostItemTemplateKey { get; set; }
		string ItemName { get; set; }
		int Order { get; set; }
	}

	/// <summary>
	/// A cost item template of a cost group template, with the loads of <see cref="CostItemTemplate"/>.
	/// </summary>
	public interface ICostItemTemplate : ICostItemTemplateBase
	{
		Result LoadByNameAndGroupKey(string name, int groupTemplateKey);
	}

	/// <summary>
	/// The filter columns of a collection of cost item templates (see <see cref="CostItemTemplateCollectionBase"/>).
	/// </summary>
	public interface ICostItemTemplateCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int CostGroupTemplate { get; set; }
		int CostItemTemplateKey { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of cost item templates.
	/// </summary>
	public interface ICostItemTemplateCollection : ICostItemTemplateCollectionBase
	{
	}
}
