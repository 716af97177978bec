// Stand-in for the vendor framework Welririx.Core (not available): the component interfaces the
// module's code calls.
using System;
using Welririx.Core.Data;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	/// <summary>What can be read of a component: its loads and whether its row is loaded.</summary>
	public interface IReadOnlyComponent
	{
		bool IsLoaded { get; }
		Result LoadByKey();
		Result Load();
		Result Load(DBOperativeCollection operatives);
	}

	/// <summary>A business component: one row of its table, or a collection of rows.</summary>
	public interface IComponent : IReadOnlyComponent
	{
		Result Add();
		Result Update();
		Result Delete();
		Result CheckInDatabase();
		bool IsEffective { get; }
		bool ProcessCollectionsRecursively { get; set; }
		UserInfo UserInfo { get; }
		string LastModifiedBy { get; }
		DateTime LastModifiedDateTime { get; }
		DataProvider GetProvider();
		Result CopyFrom(IComponent source, bool copyKeys, bool copyChildren, bool copyLinks);
		Result Clear();
		object GetDataValue(string name);
		Result SetDataValue(string name, object value);
	}

	/// <summary>A component whose saves run in savepoints of the session's transaction.</summary>
	public interface ITransactable
	{
		Result BeginTransaction(string name);
		Result CommitTransaction(string name);
		Result RollBackTransaction(string name);
	}

	/// <summary>A component that tells which of its columns are changed or empty.</summary>
	public interface IStateManager
	{
		bool IsDirty(string name);
		bool IsNull(string name);
	}
}
