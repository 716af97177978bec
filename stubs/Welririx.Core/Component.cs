// Stand-in for the vendor framework Welririx.Core (not available): the business component. It
// saves and loads its row through the generated members of the module's base classes
// (GetDataValue/SetDataValue, GetTheSchemaTable, KeyColumns, ParentLinkages) with parameterised
// SQL on the session's connection, and holds its referenced components and child collections.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using Welririx.Core.Data;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	public abstract class Component : IComponent, ITransactable, IStateManager, INotifyPropertyChanged
	{
		private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> s_strings = new ConcurrentDictionary<Assembly, ResourceManager[]>();

		private readonly Dictionary<string, IComponent> m_children = new Dictionary<string, IComponent>();
		private UserInfo m_userInfo;
		private Component m_parent;
		private string m_nameInParent;
		private bool m_autoLoad = true;
		private bool m_loading;

		protected string m_sTableName;

		protected Component() { }

		protected Component(SerializationInfo info, StreamingContext context) { }

		public event PropertyChangedEventHandler PropertyChanged;

		#region State

		protected List<DBRef> KeyColumns { get; } = new List<DBRef>();
		protected List<DBRef> IDColumns { get; } = new List<DBRef>();
		protected List<DBParentLinkage> ParentLinkages { get; } = new List<DBParentLinkage>();

		public bool IsLoaded { get; protected set; }
		public bool IsValid { get; protected set; }
		public bool ProcessCollectionsRecursively { get; set; }

		public UserInfo UserInfo
		{
			get { return m_userInfo ?? ServerApplication.UserInfo; }
			internal set { m_userInfo = value; }
		}

		public abstract IComponentData UnderlyingDataStore { get; }
		public abstract string SystemLicense { get; }

		public virtual bool IsEffective
		{
			get { return true; }
		}

		public string LastModifiedBy
		{
			get { return GetDataValue("MODBY") as string; }
		}

		public DateTime LastModifiedDateTime
		{
			get { return GetDataValue("MODDTTM") is DateTime modified ? modified : DateTime.MinValue; }
		}

		public DataProvider GetProvider()
		{
			return ServerApplication.Provider;
		}

		public static bool IsEmptyValue(object value)
		{
			switch (value)
			{
				case null: return true;
				case DBNull _: return true;
				case string s: return s.Length == 0;
				case int i: return i == 0;
				case decimal d: return d == 0m;
				case double f: return f == 0d;
				case DateTime t: return t == DateTime.MinValue;
				default: return false;
			}
		}

		public virtual object GetDataValue(string name)
		{
			return null;
		}

		public virtual Result SetDataValue(string name, object value)
		{
			return new Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "column", Convert.ToString(value)));
		}

		public virtual void SetDefaultValues() { }

		/// <summary>Sets a property of the component by name.</summary>
		public Result SetProperty(string name, object value)
		{
			GetType().GetProperty(name).SetValue(this, value);
			return Result.Success;
		}

		/// <summary>Whether a column, by name or common ID, changed since the row was loaded or saved.</summary>
		public bool IsDirty(string name)
		{
			return UnderlyingDataStore.IsDirty(ColumnName(name));
		}

		/// <summary>Whether a column, by name or common ID, is empty; a keyed row is loaded first.</summary>
		public bool IsNull(string name)
		{
			string column = ColumnName(name);
			if (CanAutoLoad(column))
				LoadByKey();
			return UnderlyingDataStore.IsNull(column);
		}

		/// <summary>True when the key is set, the row is not loaded yet and no load is running.</summary>
		protected bool CanAutoLoad(string column)
		{
			return m_autoLoad && !m_loading && !IsLoaded && !IsEmptyValue(KeyValue);
		}

		protected void InternalOnPropertyChanged(string name, object value)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		/// <summary>Tells the component that refers to this one that its key changed.</summary>
		protected void NotifyParent()
		{
			if (m_parent == null || m_parent is ComponentCollection)
				return;
			SchemaColumn column = m_parent.Schema.ColumnByCommonID(m_nameInParent);
			if (column != null)
				m_parent.SetDataValue(column.Name, KeyValue);
		}

		#endregion

		#region Schema and checks

		protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return Result.Success;
		}

		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			return Result.Success;
		}

		/// <summary>The module's classes have no parent classes with columns of their own.</summary>
		protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
		{
			return Result.Success;
		}

		protected virtual Result CheckAllRequired()
		{
			return Result.Success;
		}

		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}

		internal SchemaTable Schema
		{
			get
			{
				GetTheSchemaTable(out SchemaTable table);
				return table;
			}
		}

		internal string KeyColumn
		{
			get { return KeyColumns[0].Column; }
		}

		internal object KeyValue
		{
			get { return GetDataValue(KeyColumn); }
		}

		private string ColumnName(string name)
		{
			if (UnderlyingDataStore.GetColumnIndex(name) >= 0)
				return name;
			SchemaColumn column = Schema.ColumnByCommonID(name);
			return column == null ? name : column.Name;
		}

		#endregion

		#region Children

		/// <summary>The component referred to under the name; the first use creates it and returns code 30.</summary>
		protected Result GetChild(string moniker, string name, ref IComponent child, bool autoLoad)
		{
			Result result = GetChild(moniker, name, out child);
			((Component)child).m_autoLoad = autoLoad;
			return result;
		}

		/// <summary>The child (a collection or a referenced component) kept under the name; the first use creates it and returns code 30.</summary>
		protected Result GetChild(string moniker, string name, out IComponent child)
		{
			if (m_children.TryGetValue(name, out child))
				return Result.Success;
			child = ServerApplication.NewComponent(moniker, UserInfo);
			SetChild(moniker, name, child);
			return new Result((long)ResultCode.CreateNewComponent, ResultSeverity.Information, "");
		}

		protected void SetChild(string moniker, string name, IComponent child)
		{
			m_children[name] = child;
			((Component)child).m_parent = this;
			((Component)child).m_nameInParent = name;
		}

		protected void RemoveChild(string moniker, string name)
		{
			m_children.Remove(name);
		}

		/// <summary>Sets a column that links this row to its parent, dropping a referenced component that no longer fits.</summary>
		internal void SetLink(string column, object value)
		{
			SetDataValue(column, value);
			string commonID = Schema.Columns[column].CommonID;
			if (m_children.TryGetValue(commonID, out IComponent child) && !(child is ComponentCollection) && !Equals(((Component)child).KeyValue, value))
				m_children.Remove(commonID);
		}

		/// <summary>Hands this row's key to every child collection used, then adds or updates their children.</summary>
		private Result SaveChildCollections()
		{
			Result result = Result.Success;
			foreach (ComponentCollection collection in m_children.Values.OfType<ComponentCollection>().ToList())
			{
				collection.LinkTo(this);
				if (ProcessCollectionsRecursively)
					result += collection.SaveChildren();
				if (!result.IsSuccess)
					break;
			}
			return result;
		}

		#endregion

		#region Load

		public virtual Result LoadByKey()
		{
			if (IsEmptyValue(KeyValue))
				return Result.NoDataFound;
			DBParameterCollection parameters = new DBParameterCollection { new DBParameter("@key", KeyValue) };
			return LoadFirst(KeyColumn + " = @key", parameters, null);
		}

		/// <summary>Loads the first row whose columns equal those set on this component.</summary>
		public virtual Result Load()
		{
			DBParameterCollection parameters = new DBParameterCollection();
			return LoadFirst(SetColumnsWhere(parameters), parameters, null);
		}

		/// <summary>Loads the first row that matches the filters.</summary>
		public virtual Result Load(DBOperativeCollection operatives)
		{
			DBParameterCollection parameters = new DBParameterCollection();
			SchemaTable table = Schema;
			return LoadFirst(operatives.Where(table, parameters, Concatinator.And), parameters, operatives.OrderBy(table));
		}

		/// <summary>"a = @a AND b = @b" over the columns that are not null, or null when none is.</summary>
		internal string SetColumnsWhere(DBParameterCollection parameters)
		{
			List<string> conditions = new List<string>();
			foreach (SchemaColumn column in Schema.Columns.Values)
			{
				if (UnderlyingDataStore.IsNull(column.Name))
					continue;
				string name = "@p" + parameters.Count;
				parameters.Add(new DBParameter(name, GetDataValue(column.Name)));
				conditions.Add(column.Name + " = " + name);
			}
			return conditions.Count == 0 ? null : string.Join(" AND ", conditions);
		}

		private Result LoadFirst(string where, DBParameterCollection parameters, IEnumerable<string> orderBy)
		{
			Result result = Select(where, parameters, orderBy, " LIMIT 1", out DataTable rows);
			if (result.IsSuccess)
			{
				if (rows.Rows.Count == 0)
					return Result.NoDataFound;
				Populate(rows.Rows[0]);
			}
			return result;
		}

		internal Result Select(string where, DBParameterCollection parameters, IEnumerable<string> orderBy, string limit, out DataTable rows)
		{
			SchemaTable table = Schema;
			string order = orderBy == null || !orderBy.Any() ? KeyColumn : string.Join(", ", orderBy);
			string sql = "SELECT " + string.Join(", ", table.Columns.Keys) + " FROM " + table.QualifiedName
				+ (where == null ? "" : " WHERE " + where) + " ORDER BY " + order + limit;
			Result result = DataServices.ExecSQL(GetProvider(), sql, parameters, out DataSet data);
			rows = result.IsSuccess ? data.Tables[0] : null;
			return result;
		}

		/// <summary>Takes the values of a row; a row of another key drops the children of the old one.</summary>
		internal void Populate(DataRow row)
		{
			object oldKey = KeyValue;
			m_loading = true;
			try
			{
				foreach (SchemaColumn column in Schema.Columns.Values)
				{
					object value = row[column.Name];
					SetDataValue(column.Name, value is DBNull ? column.NullDefault : value);
				}
			}
			finally
			{
				m_loading = false;
			}
			if (!Equals(oldKey, KeyValue))
				m_children.Clear();
			UnderlyingDataStore.ClearDirty();
			IsLoaded = true;
			IsValid = true;
		}

		/// <summary>Succeeds when the row of the key exists.</summary>
		public Result CheckInDatabase()
		{
			DBParameterCollection parameters = new DBParameterCollection { new DBParameter("@key", KeyValue) };
			Result result = Select(KeyColumn + " = @key", parameters, null, " LIMIT 1", out DataTable rows);
			if (result.IsSuccess && rows.Rows.Count == 0)
				result = new Result((long)ResultCode.ComponentErrorInvalidRecord, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidRecord, Schema.CommonID));
			return result;
		}

		#endregion

		#region Add, Update, Delete

		public virtual Result Add()
		{
			return AddInternal();
		}

		public virtual Result Update()
		{
			return UpdateInternal();
		}

		public virtual Result Delete()
		{
			return DeleteInternal();
		}

		private Result Check()
		{
			return CheckAllRequired() + CheckChildrenInDatabase();
		}

		/// <summary>Inserts the row with the columns that are set, stamped with the user and time, and takes the generated key.</summary>
		protected Result AddInternal()
		{
			Result result = Check();
			if (!result.IsSuccess)
				return result;
			SchemaTable table = Schema;
			Stamp(table, "ADDBY", "ADDDTTM");
			DBParameterCollection parameters = new DBParameterCollection();
			List<string> columns = new List<string>();
			foreach (SchemaColumn column in table.Columns.Values)
			{
				bool stamp = column.Name == "ADDBY" || column.Name == "ADDDTTM";
				if (column.Key == "PRIMARY" || column.Name == "MODBY" || column.Name == "MODDTTM" || (!stamp && UnderlyingDataStore.IsNull(column.Name)))
					continue;
				columns.Add(column.Name);
				parameters.Add(new DBParameter("@p" + parameters.Count, GetDataValue(column.Name)));
			}
			string sql = "INSERT INTO " + table.QualifiedName + " (" + string.Join(", ", columns) + ") VALUES ("
				+ string.Join(", ", parameters.Select(p => p.Name)) + ") RETURNING " + KeyColumn;
			result = DataServices.ExecSQL(GetProvider(), sql, parameters, out DataSet data);
			if (!result.IsSuccess)
				return result;
			SetDataValue(KeyColumn, data.Tables[0].Rows[0][0]);
			UnderlyingDataStore.ClearDirty();
			IsLoaded = true;
			return SaveChildCollections();
		}

		/// <summary>Writes the changed columns, stamped with the user and time.</summary>
		protected Result UpdateInternal()
		{
			Result result = Check();
			if (!result.IsSuccess)
				return result;
			SchemaTable table = Schema;
			Stamp(table, "MODBY", "MODDTTM");
			DBParameterCollection parameters = new DBParameterCollection { new DBParameter("@key", KeyValue) };
			List<string> assignments = new List<string>();
			foreach (SchemaColumn column in table.Columns.Values)
			{
				bool stamp = column.Name == "MODBY" || column.Name == "MODDTTM";
				if (column.Key == "PRIMARY" || !(stamp || UnderlyingDataStore.IsDirty(column.Name)))
					continue;
				string name = "@p" + parameters.Count;
				object value = !stamp && UnderlyingDataStore.IsNull(column.Name) ? null : GetDataValue(column.Name);
				parameters.Add(new DBParameter(name, value));
				assignments.Add(column.Name + " = " + name);
			}
			result = Write("UPDATE " + table.QualifiedName + " SET " + string.Join(", ", assignments), parameters);
			if (!result.IsSuccess)
				return result;
			UnderlyingDataStore.ClearDirty();
			return SaveChildCollections();
		}

		/// <summary>Deletes the row; the database deletes the rows it owns.</summary>
		protected Result DeleteInternal()
		{
			Result result = Check();
			if (!result.IsSuccess)
				return result;
			DBParameterCollection parameters = new DBParameterCollection { new DBParameter("@key", KeyValue) };
			result = Write("DELETE FROM " + Schema.QualifiedName, parameters);
			if (result.IsSuccess)
				IsLoaded = false;
			return result;
		}

		/// <summary>Runs an UPDATE or DELETE on the row of the key; no such row fails.</summary>
		private Result Write(string sql, DBParameterCollection parameters)
		{
			Result result = DataServices.ExecSQL(GetProvider(), sql + " WHERE " + KeyColumn + " = @key RETURNING " + KeyColumn, parameters, out DataSet data);
			if (result.IsSuccess && data.Tables[0].Rows.Count == 0)
				result = new Result((long)ResultCode.ComponentErrorInvalidRecord, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidRecord, Schema.CommonID));
			return result;
		}

		private void Stamp(SchemaTable table, string userColumn, string timeColumn)
		{
			if (table.Columns.ContainsKey(userColumn))
				SetDataValue(userColumn, UserInfo.UserName);
			// to the microsecond, as the timestamp column keeps it
			DateTime now = DateTime.Now;
			if (table.Columns.ContainsKey(timeColumn))
				SetDataValue(timeColumn, now.AddTicks(-(now.Ticks % 10)));
		}

		#endregion

		#region Copy and clear

		/// <summary>
		/// Takes the column values of a component of the same kind; without copyKeys the key stays
		/// empty, so the copy saves as a new row, and without copyLinks so do its foreign keys. The
		/// module copies its children itself, so copyChildren copies none.
		/// </summary>
		public Result CopyFrom(IComponent source, bool copyKeys, bool copyChildren, bool copyLinks)
		{
			Component from = (Component)source;
			if (from.CanAutoLoad(from.KeyColumn))
				from.LoadByKey();
			UnderlyingDataStore.CopyFrom(from.UnderlyingDataStore);
			foreach (SchemaColumn column in Schema.Columns.Values)
			{
				if ((!copyKeys && column.Key == "PRIMARY") || (!copyLinks && !string.IsNullOrEmpty(column.FKey)))
					SetDataValue(column.Name, column.NullDefault);
			}
			return Result.Success;
		}

		/// <summary>Back to the new state: defaults, no key, nothing loaded, no children.</summary>
		public Result Clear()
		{
			SetDefaultValues();
			UnderlyingDataStore.Reset();
			m_children.Clear();
			IsLoaded = false;
			IsValid = false;
			return Result.Success;
		}

		#endregion

		#region Transactions

		public Result BeginTransaction(string name)
		{
			return GetProvider().BeginTransaction(name);
		}

		public Result CommitTransaction(string name)
		{
			return GetProvider().EndTransaction(name, true);
		}

		public Result RollBackTransaction(string name)
		{
			return GetProvider().EndTransaction(name, false);
		}

		#endregion

		#region Messages

		/// <summary>The message of the key, from the module's strings or the framework's, formatted with the arguments.</summary>
		public string LoadLocalString(string key, params object[] args)
		{
			ResourceManager[] managers = s_strings.GetOrAdd(GetType().Assembly, assembly => assembly.GetManifestResourceNames()
				.Where(n => n.EndsWith(".resources")).Select(n => new ResourceManager(n.Substring(0, n.Length - 10), assembly)).ToArray());
			string text = managers.Select(m => m.GetString(key)).FirstOrDefault(s => s != null);
			if (text == null && !Resources.Messages.TryGetValue(key, out text))
				text = key;
			return args.Length == 0 ? text : string.Format(text, args);
		}

		public Result LoadLocalString(ref string message, string key)
		{
			message = LoadLocalString(key);
			return Result.Success;
		}

		#endregion
	}
}
