// Stand-in for the vendor framework Welririx.Core (not available): the filters and sorts of a load,
// written by common ID and turned into a parameterised WHERE and ORDER BY on the loading table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Welririx.Core.Data
{
	public enum ComparisonOperator
	{
		Equal,
		NotEqual,
		GreaterThan,
		GreaterThanOrEqualTo,
		LessThan,
		LessThanOrEqualTo
	}

	public enum Concatinator
	{
		And,
		Or
	}

	public enum OrderByDirection
	{
		Ascending,
		Descending
	}

	/// <summary>One filter or sort of a load, joined to the filters before it with Join.</summary>
	public abstract class DBOperative
	{
		public Concatinator Join { get; protected set; } = Concatinator.And;

		/// <summary>The SQL condition on the table, adding its values to the parameters.</summary>
		internal abstract string Where(SchemaTable table, DBParameterCollection parameters);

		/// <summary>The ORDER BY term, or null for a filter.</summary>
		internal virtual string OrderBy(SchemaTable table)
		{
			return null;
		}

		/// <summary>The column named by a path of common IDs: [Table.]Column[.KeyOfTheReferencedTable].</summary>
		protected static string Column(SchemaTable table, string path)
		{
			string[] ids = path.Split('.');
			int first = ids.Length > 1 && string.Equals(ids[0], table.CommonID, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
			SchemaColumn column = table.ColumnByCommonID(ids[first]);
			if (column == null || (ids.Length > first + 1 && string.IsNullOrEmpty(column.FKey)))
				throw new ArgumentException("No column " + path + " in " + table.CommonID);
			return column.Name;
		}
	}

	/// <summary>A comparison of a column, named by common IDs, with a value; or a sort by it.</summary>
	public class IDOperativeByCommonID : DBOperative
	{
		private static readonly string[] s_operators = { "=", "<>", ">", ">=", "<", "<=" };
		private readonly string m_path;
		private readonly ComparisonOperator m_operator;
		private readonly object m_value;
		private readonly OrderByDirection? m_direction;

		public IDOperativeByCommonID(string productFamily, string path, ComparisonOperator op, object value)
		{
			m_path = path;
			m_operator = op;
			m_value = value is Enum ? Convert.ToInt32(value) : value;
		}

		public IDOperativeByCommonID(string productFamily, string path, OrderByDirection direction)
		{
			m_path = path;
			m_direction = direction;
		}

		internal override string Where(SchemaTable table, DBParameterCollection parameters)
		{
			if (m_direction.HasValue)
				return null;
			string column = Column(table, m_path);
			if (m_value == null || m_value is DBNull)
				return column + (m_operator == ComparisonOperator.NotEqual ? " IS NOT NULL" : " IS NULL");
			string name = "@p" + parameters.Count;
			parameters.Add(new DBParameter(name, m_value));
			return column + " " + s_operators[(int)m_operator] + " " + name;
		}

		internal override string OrderBy(SchemaTable table)
		{
			if (!m_direction.HasValue)
				return null;
			return Column(table, m_path) + (m_direction == OrderByDirection.Descending ? " DESC" : " ASC");
		}
	}

	/// <summary>Filters joined with the inner concatenator, the group joined to the filters before it with the outer one.</summary>
	public class IDOpNestCollection : DBOperative
	{
		private readonly DBOperativeCollection m_nested;
		private readonly Concatinator m_inner;

		public IDOpNestCollection(DBOperativeCollection nested, Concatinator inner, Concatinator outer)
		{
			m_nested = nested;
			m_inner = inner;
			Join = outer;
		}

		internal override string Where(SchemaTable table, DBParameterCollection parameters)
		{
			string where = m_nested.Where(table, parameters, m_inner);
			return where == null ? null : "(" + where + ")";
		}
	}

	/// <summary>The filters (and sorts) of a load; all joined with AND unless a nest says otherwise.</summary>
	public class DBOperativeCollection
	{
		private static readonly Dictionary<ExpressionType, ComparisonOperator> s_operators = new Dictionary<ExpressionType, ComparisonOperator>
		{
			{ ExpressionType.Equal, ComparisonOperator.Equal },
			{ ExpressionType.NotEqual, ComparisonOperator.NotEqual },
			{ ExpressionType.GreaterThan, ComparisonOperator.GreaterThan },
			{ ExpressionType.GreaterThanOrEqual, ComparisonOperator.GreaterThanOrEqualTo },
			{ ExpressionType.LessThan, ComparisonOperator.LessThan },
			{ ExpressionType.LessThanOrEqual, ComparisonOperator.LessThanOrEqualTo }
		};

		private readonly List<DBOperative> m_operatives = new List<DBOperative>();

		public void Add(DBOperative operative)
		{
			m_operatives.Add(operative);
		}

		/// <summary>
		/// Adds a comparison of a property of the interface with a value, such as
		/// x => x.GroupName == this.GroupName or x => x.Scenario.ScenarioKey == key.
		/// </summary>
		public void Add<T>(Expression<Func<T, bool>> comparison)
		{
			BinaryExpression binary = (BinaryExpression)comparison.Body;
			Expression left = binary.Left;
			while (left is UnaryExpression unary)
				left = unary.Operand;
			List<string> path = new List<string>();
			for (MemberExpression member = left as MemberExpression; member != null; member = member.Expression as MemberExpression)
				path.Insert(0, member.Member.Name);
			object value = Expression.Lambda<Func<object>>(Expression.Convert(binary.Right, typeof(object))).Compile(true)();
			Add(new IDOperativeByCommonID(null, string.Join(".", path), s_operators[binary.NodeType], value));
		}

		internal string Where(SchemaTable table, DBParameterCollection parameters, Concatinator join)
		{
			string where = null;
			foreach (DBOperative operative in m_operatives)
			{
				string condition = operative.Where(table, parameters);
				if (condition == null)
					continue;
				Concatinator with = operative is IDOpNestCollection ? operative.Join : join;
				where = where == null ? condition : where + (with == Concatinator.Or ? " OR " : " AND ") + condition;
			}
			return where;
		}

		internal IEnumerable<string> OrderBy(SchemaTable table)
		{
			return m_operatives.Select(o => o.OrderBy(table)).Where(o => o != null);
		}
	}
}
