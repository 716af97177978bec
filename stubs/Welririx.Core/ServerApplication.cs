// Stand-in for the vendor framework Welririx.Core (not available): the session, the creation of
// components by name, enumerations and conversions.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.Core.Security;

namespace Welririx.Core
{
	/// <summary>The host's session: one user and one database connection shared by its components.</summary>
	public static class ServerApplication
	{
		/// <summary>The environment variable that holds the PostgreSQL connection string.</summary>
		public const string ConnectionSetting = "LCA_CONNECTION";

		/// <summary>The connection string used when the setting is not there: the local server.</summary>
		public const string DefaultConnection = "Host=localhost;Port=5432;Database=lca;Username=lca;Password=lca";

		private static readonly ConcurrentDictionary<string, Type> s_types = new ConcurrentDictionary<string, Type>();
		private static DataProvider s_provider;
		private static UserInfo s_user;

		/// <summary>Starts the session of a user on the configured database; ends any earlier one.</summary>
		public static UserInfo StartSession(string userName)
		{
			EndSession();
			string connection = Environment.GetEnvironmentVariable(ConnectionSetting);
			s_provider = new DataProvider(string.IsNullOrEmpty(connection) ? DefaultConnection : connection);
			s_user = new UserInfo(userName);
			return s_user;
		}

		/// <summary>Ends the session; what it did not commit is rolled back.</summary>
		public static void EndSession()
		{
			if (s_provider != null)
				s_provider.Close();
			s_provider = null;
			s_user = null;
		}

		/// <summary>The user of the session.</summary>
		public static UserInfo UserInfo
		{
			get { return s_user; }
		}

		internal static DataProvider Provider
		{
			get
			{
				if (s_provider == null)
					throw new InvalidOperationException("No session: call ServerApplication.StartSession first.");
				return s_provider;
			}
		}

		public static EnumerationsConfig EnumerationsConfig { get; } = new EnumerationsConfig();

		public static DateTime GetDateToday()
		{
			return DateTime.Today;
		}

		/// <summary>Creates the component whose class has the moniker as its full name.</summary>
		public static IComponent NewComponent(string moniker, UserInfo userInfo)
		{
			Type type = s_types.GetOrAdd(moniker, name => AppDomain.CurrentDomain.GetAssemblies()
				.Select(a => a.GetType(name)).FirstOrDefault(t => t != null));
			if (type == null)
				throw new TypeLoadException("No component class " + moniker);
			Component component = (Component)Activator.CreateInstance(type);
			component.UserInfo = userInfo ?? s_user;
			return component;
		}

		/// <summary>Creates the class that implements the interface: ICostItem gives CostItem.</summary>
		public static T NewComponent<T>() where T : class
		{
			Type type = typeof(T);
			string moniker = type.Namespace + "." + type.Name.Substring(1);
			s_types.TryAdd(moniker, type.Assembly.GetType(moniker));
			return (T)NewComponent(moniker, s_user);
		}

		/// <summary>Creates the component that a member of a component-type enumeration names.</summary>
		public static IComponent NewComponent(Enum componentType)
		{
			return NewComponent(componentType.GetType().Namespace + "." + componentType, s_user);
		}
	}

	/// <summary>Conversions of database and computed values.</summary>
	public static class Converter
	{
		public static decimal ConvertToDecimal(object value)
		{
			return value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
		}

		public static double CastToDouble(object value)
		{
			return value == null || value is DBNull ? 0d : Convert.ToDouble(value);
		}

		public static int CastToInt(object value)
		{
			return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
		}
	}
}

namespace Welririx.Core.Security
{
	/// <summary>The user a session runs for.</summary>
	public class UserInfo
	{
		public UserInfo(string userName)
		{
			UserName = userName;
		}

		public string UserName { get; }
	}
}

namespace Welririx.Core.Configuration
{
	/// <summary>Gives the utility of an enumeration.</summary>
	public class EnumerationsConfig
	{
		public EnumerationUtil GetEnumerationUtil(Type enumType)
		{
			return new EnumerationUtil(enumType);
		}
	}

	/// <summary>Reads the values of one enumeration.</summary>
	public class EnumerationUtil
	{
		private readonly Type m_type;

		public EnumerationUtil(Type enumType)
		{
			m_type = enumType;
		}

		/// <summary>The value as its underlying integer, or as its name.</summary>
		public object GetUnderlyingValue(object value, bool asName)
		{
			if (asName)
				return Enum.GetName(m_type, value);
			return Convert.ChangeType(value, Enum.GetUnderlyingType(m_type));
		}
	}
}
