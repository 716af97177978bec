// Stand-in for the vendor framework Welririx.Core (not available): a collection component. It
// stands over the child table with the same key and parent-link columns, and holds the child
// components (ChildMoniker) of the rows it loaded and of those added with NewChild.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
	public abstract class ComponentCollection : Component, IEnumerable
	{
		private readonly List<IComponent> m_items = new List<IComponent>();

		protected ComponentCollection() { }

		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }

		protected abstract string ChildMoniker { get; }

		public int Count
		{
			get
			{
				AutoLoad();
				return m_items.Count;
			}
		}

		public IComponent this[int index]
		{
			get
			{
				AutoLoad();
				return m_items[index];
			}
		}

		public IEnumerator GetEnumerator()
		{
			AutoLoad();
			return m_items.ToList().GetEnumerator();
		}

		/// <summary>A new child with the collection's parent-link values, kept in the collection.</summary>
		public IComponent NewChild()
		{
			Component child = (Component)ServerApplication.NewComponent(ChildMoniker, UserInfo);
			foreach (DBParentLinkage link in ParentLinkages)
			{
				if (!UnderlyingDataStore.IsNull(link.ChildColumn))
					child.SetLink(link.ChildColumn, GetDataValue(link.ChildColumn));
			}
			m_items.Add(child);
			return child;
		}

		/// <summary>A collection whose parent key is set loads itself on first use, keeping the children not saved yet.</summary>
		private void AutoLoad()
		{
			if (IsLoaded || ParentLinkages.Count == 0 || ParentLinkages.Any(l => UnderlyingDataStore.IsNull(l.ChildColumn)))
				return;
			List<IComponent> unsaved = m_items.Where(c => IsEmptyValue(((Component)c).KeyValue)).ToList();
			Load();
			m_items.AddRange(unsaved);
		}

		public override Result LoadByKey()
		{
			return Load();
		}

		/// <summary>Every row whose columns equal those set on the collection (its parent key).</summary>
		public override Result Load()
		{
			DBParameterCollection parameters = new DBParameterCollection();
			return LoadRows(SetColumnsWhere(parameters), parameters, null);
		}

		/// <summary>Every row that matches the filters, in the order of their sorts.</summary>
		public override Result Load(DBOperativeCollection operatives)
		{
			return Load(null, operatives, null, true, true);
		}

		/// <summary>The rows that match the filters in the order of the sorts (paging: none, the module passes null).</summary>
		public Result Load(object paging, DBOperativeCollection filters, DBOperativeCollection sorts, bool clearChildren, bool markLoaded)
		{
			DBParameterCollection parameters = new DBParameterCollection();
			SchemaTable table = Schema;
			IEnumerable<string> orderBy = filters.OrderBy(table).Concat(sorts == null ? new string[0] : sorts.OrderBy(table)).ToList();
			return LoadRows(filters.Where(table, parameters, Concatinator.And), parameters, orderBy, clearChildren, markLoaded);
		}

		/// <summary>Reads the rows into children; a table with a null record leaves its key 1 out.</summary>
		private Result LoadRows(string where, DBParameterCollection parameters, IEnumerable<string> orderBy, bool clearChildren = true, bool markLoaded = true)
		{
			if (Schema.HasNullRec)
			{
				parameters.Add(new DBParameter("@nullKey", 1));
				where = (where == null ? "" : "(" + where + ") AND ") + KeyColumn + " <> @nullKey";
			}
			Result result = Select(where, parameters, orderBy, "", out DataTable rows);
			if (!result.IsSuccess)
				return result;
			if (clearChildren)
				m_items.Clear();
			foreach (DataRow row in rows.Rows)
			{
				Component child = (Component)ServerApplication.NewComponent(ChildMoniker, UserInfo);
				child.Populate(row);
				m_items.Add(child);
			}
			IsLoaded = markLoaded;
			return rows.Rows.Count == 0 ? Result.NoDataFound : result;
		}

		/// <summary>Takes the parent's key into the parent-link columns of the collection and of its children.</summary>
		internal void LinkTo(Component parent)
		{
			foreach (DBParentLinkage link in ParentLinkages)
			{
				object value = parent.GetDataValue(link.ParentColumn);
				SetDataValue(link.ChildColumn, value);
				foreach (Component child in m_items)
					child.SetLink(link.ChildColumn, value);
			}
		}

		/// <summary>Adds each child not saved yet and updates the others, each through its own rules.</summary>
		internal Result SaveChildren()
		{
			Result result = Result.Success;
			foreach (IComponent child in m_items.ToList())
			{
				result += IsEmptyValue(((Component)child).KeyValue) ? child.Add() : child.Update();
				if (!result.IsSuccess)
					break;
			}
			return result;
		}

		public override Result Update()
		{
			return SaveChildren();
		}
	}
}
