using System;
using Welririx.Core;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// The columns and children of a cost group template (see <see cref="CostGroupTemplateBase"/>).
	/// </summary>
	public interface ICostGroupTemplateBase : Welririx.Core.Business.IComponent
	{
		int CostGroupTemplateKey { get; set; }
		ICostItemTemplateCollection CostItems { get; }
		string Description { get; set; }
		DateTime ExpireDate { get; set; }
		string GroupName { get; set; }
	}

	/// <summary>
	/// A cost group template, with the methods of <see cref="CostGroupTemplate"/>.
	/// </summary>
	public interface ICostGroupTemplate : ICostGroupTemplateBase
	{
		bool DuplicateItemExists(string newItemName);
		Result ValidateGroupName();
		Result RemoveCostItemTemplate(int costItemTemplateKey);
	}

	/// <summary>
	/// The filter columns of a collection of cost group templates (see <see cref="CostGroupTemplateCollectionBase"/>).
	/// </summary>
	public interface ICostGroupTemplateCollectionBase : Welririx.Core.Business.IComponent, System.Collections.IEnumerable
	{
		int CostGroupTemplateKey { get; set; }
		int Count { get; }
		Welririx.Core.Business.IComponent NewChild();
	}

	/// <summary>
	/// A collection of cost group templates.
	/// </summary>
	public interface ICostGroupTemplateCollection : ICostGroupTemplateCollectionBase
	{
	}
}
