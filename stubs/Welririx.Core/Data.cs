// Stand-in for the vendor framework Welririx.Core (not available): table schemas, parameters and
// the session's PostgreSQL connection with its nested savepoint transactions.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Welririx.Core.Data
{
	public enum TableType
	{
		BASIC,
		BaseTable,
		INFOBLOCK,
		Object,
		Owned,
		REGULAR,
		general
	}

	/// <summary>A table of a component: its columns, keyed and ordered by column name.</summary>
	public class SchemaTable
	{
		public string Name { get; set; }
		public string Owner { get; set; }
		public string CommonID { get; set; }
		public string ProductFamily { get; set; }
		public bool HasNullRec { get; set; }
		public string Moniker { get; set; }
		public TableType TableType { get; set; }
		public Dictionary<string, SchemaColumn> Columns { get; } = new Dictionary<string, SchemaColumn>(StringComparer.OrdinalIgnoreCase);
		public List<string> PrimaryKeyColl { get; } = new List<string>();
		public List<string> UniqueConstraintColl { get; } = new List<string>();

		/// <summary>Owner.Name, as the module's own SQL writes it.</summary>
		public string QualifiedName
		{
			get { return Owner + "." + Name; }
		}

		/// <summary>The column whose common ID is given, or null.</summary>
		public SchemaColumn ColumnByCommonID(string commonID)
		{
			return Columns.Values.FirstOrDefault(c => string.Equals(c.CommonID, commonID, StringComparison.OrdinalIgnoreCase));
		}
	}

	/// <summary>A column: DataType V varchar, I integer, T timestamp, C and D numeric.</summary>
	public class SchemaColumn
	{
		public string Name { get; set; }
		public string CommonID { get; set; }
		public string DataType { get; set; }
		public SchemaTable ParentObject { get; set; }
		public int Length { get; set; }
		public int UseSearchOrder { get; set; }
		public int ShowSearchOrder { get; set; }
		public string DefaultValue { get; set; }
		public bool HasCheckConstraint { get; set; }
		public string Key { get; set; }
		public string RefTable { get; set; }
		public string FKey { get; set; }
		public string FKeyAsCommonID { get; set; }
		public string FKeyColName { get; set; }

		/// <summary>The value a column holds when it is empty.</summary>
		public object NullDefault
		{
			get
			{
				switch (DataType)
				{
					case "I": return 0;
					case "C":
					case "D": return 0m;
					case "T": return DateTime.MinValue;
					default: return "";
				}
			}
		}
	}

	/// <summary>A column of a table.</summary>
	public class DBRef
	{
		public DBRef(string table, string column)
		{
			Table = table;
			Column = column;
		}

		public string Table { get; }
		public string Column { get; }
	}

	/// <summary>The column of a child table that holds the key column of its parent table.</summary>
	public class DBParentLinkage
	{
		public DBParentLinkage(string childColumn, string parentColumn, string parentTable)
		{
			ChildColumn = childColumn;
			ParentColumn = parentColumn;
			ParentTable = parentTable;
		}

		public string ChildColumn { get; }
		public string ParentColumn { get; }
		public string ParentTable { get; }
	}

	/// <summary>A foreign key relationship between two tables.</summary>
	public class CRelation
	{
		public string Name { get; set; }
		public string FromProdFamAndTable { get; set; }
		public string FromKey { get; set; }
		public string ToProdFamAndTable { get; set; }
		public string ToKey { get; set; }
		public string CommonID { get; set; }
	}

	public class RelationPool : Dictionary<string, CRelation>
	{
	}

	/// <summary>A named parameter (@name) of an SQL statement.</summary>
	public class DBParameter
	{
		public DBParameter(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; }
		public object Value { get; }
	}

	public class DBParameterCollection : List<DBParameter>
	{
	}

	/// <summary>
	/// The session's connection. BeginTransaction opens the transaction on first use and a
	/// savepoint per call; commit releases a savepoint, rollback rolls back to it, and the
	/// outermost one ends the transaction.
	/// </summary>
	public class DataProvider
	{
		private readonly NpgsqlConnection m_connection;
		private readonly List<string> m_savePoints = new List<string>();
		private NpgsqlTransaction m_transaction;

		internal DataProvider(string connectionString)
		{
			m_connection = new NpgsqlConnection(connectionString);
			m_connection.Open();
		}

		internal void Close()
		{
			m_connection.Dispose();
		}

		internal Result BeginTransaction(string name)
		{
			try
			{
				if (m_transaction == null)
					m_transaction = m_connection.BeginTransaction();
				m_transaction.Save(name);
				m_savePoints.Add(name);
				return Result.Success;
			}
			catch (Exception exc)
			{
				return new Result((long)ResultCode.TransactionError, ResultSeverity.Error, exc);
			}
		}

		internal Result EndTransaction(string name, bool commit)
		{
			int index = m_savePoints.LastIndexOf(name);
			if (index < 0)
				return new Result((long)ResultCode.TransactionError, ResultSeverity.Error, "No open transaction " + name);
			Result result = Result.Success;
			try
			{
				if (!commit)
					m_transaction.Rollback(name);
				m_transaction.Release(name);
			}
			catch (Exception exc)
			{
				commit = false;
				result = new Result((long)ResultCode.TransactionError, ResultSeverity.Error, exc);
			}
			m_savePoints.RemoveRange(index, m_savePoints.Count - index);
			if (m_savePoints.Count == 0)
			{
				try
				{
					if (commit)
						m_transaction.Commit();
					else
						m_transaction.Rollback();
				}
				catch (Exception exc)
				{
					result += new Result((long)ResultCode.TransactionError, ResultSeverity.Error, exc);
				}
				m_transaction = null;
			}
			return result;
		}

		internal DataSet Execute(string sql, DBParameterCollection parameters)
		{
			using (NpgsqlCommand command = new NpgsqlCommand(sql, m_connection, m_transaction))
			{
				foreach (DBParameter parameter in parameters ?? new DBParameterCollection())
				{
					object value = parameter.Value is Enum ? Convert.ToInt32(parameter.Value) : parameter.Value;
					command.Parameters.AddWithValue(parameter.Name, value ?? DBNull.Value);
				}
				DataSet data = new DataSet();
				using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
					adapter.Fill(data);
				return data;
			}
		}
	}

	/// <summary>Runs SQL on the session's connection.</summary>
	public static class DataServices
	{
		/// <summary>Runs the SQL with its @name parameters inside any open transaction; a failure is a failed result.</summary>
		public static Result ExecSQL(DataProvider provider, string sql, DBParameterCollection parameters, out DataSet data)
		{
			try
			{
				data = provider.Execute(sql, parameters);
				return Result.Success;
			}
			catch (Exception exc)
			{
				data = new DataSet();
				return new Result((long)ResultCode.DatabaseError, ResultSeverity.Error, exc);
			}
		}
	}
}
