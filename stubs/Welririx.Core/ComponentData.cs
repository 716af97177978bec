// Stand-in for the vendor framework Welririx.Core (not available): a component's column values and
// their dirty and null flags, the empty values, the client visibility attribute and the
// framework's own messages.
using System;
using System.Collections.Generic;

namespace Welririx.Core.Business
{
	/// <summary>The column values of a component with a dirty and a null flag per column.</summary>
	public interface IComponentData
	{
		int GetColumnIndex(string name);
		bool IsDirty(string name);
		bool IsNull(string name);
		void SetDirty(string name);
		void SetNull(string name);
		void SetNotNull(string name);
		void ClearDirty();
		void Reset();
		void CopyFrom(IComponentData source);
	}

	/// <summary>Generated subclasses hold the values in public fields; a column never set is null.</summary>
	public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
	{
		private readonly bool[] m_dirty;
		private readonly bool[] m_null;

		protected ComponentData(int columnCount)
		{
			m_dirty = new bool[columnCount];
			m_null = new bool[columnCount];
			Reset();
		}

		public abstract int GetColumnIndex(string name);

		protected abstract void Copy(T from, T to);

		public bool IsDirty(string name)
		{
			int index = GetColumnIndex(name);
			return index >= 0 && m_dirty[index];
		}

		public bool IsNull(string name)
		{
			int index = GetColumnIndex(name);
			return index < 0 || m_null[index];
		}

		public void SetDirty(string name)
		{
			int index = GetColumnIndex(name);
			if (index >= 0)
				m_dirty[index] = true;
		}

		public void SetNull(string name)
		{
			int index = GetColumnIndex(name);
			if (index >= 0)
				m_null[index] = true;
		}

		public void SetNotNull(string name)
		{
			int index = GetColumnIndex(name);
			if (index >= 0)
				m_null[index] = false;
		}

		public void ClearDirty()
		{
			Array.Clear(m_dirty, 0, m_dirty.Length);
		}

		/// <summary>Every column null and clean.</summary>
		public void Reset()
		{
			ClearDirty();
			Array.Fill(m_null, true);
		}

		/// <summary>Takes the values and null flags of another store of the same kind; every column becomes dirty.</summary>
		public void CopyFrom(IComponentData source)
		{
			T from = (T)source;
			Copy(from, (T)this);
			Array.Copy(from.m_null, m_null, m_null.Length);
			Array.Fill(m_dirty, true);
		}
	}

	/// <summary>The values an empty column holds.</summary>
	public static class NullDefault
	{
		public const int IntDefault = 0;
		public const decimal DecimalDefault = 0m;
		public const string StringDefault = "";
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}
}

namespace Welririx.Core.Attributes
{
	/// <summary>Says who may see a member.</summary>
	[AttributeUsage(AttributeTargets.All)]
	public class ClientVisibility : Attribute
	{
		public enum VisibilityLevel
		{
			Client,
			ClientServerVisible,
			Component,
			Custom,
			Full,
			Hidden,
			Information,
			Internal,
			Invisible,
			ReadOnly,
			RestrictedFramework,
			eObjectLevel
		}

		public ClientVisibility(VisibilityLevel level)
		{
			Level = level;
		}

		public VisibilityLevel Level { get; }
	}
}

namespace Welririx.Core
{
	/// <summary>The framework's own messages, by key.</summary>
	public static class Resources
	{
		public static class Resource
		{
			public const string Component_ErrorRequired = "Component_ErrorRequired";
			public const string Component_ErrorInvalidValue = "Component_ErrorInvalidValue";
			public const string Component_ErrorInvalidRecord = "Component_ErrorInvalidRecord";
			public const string Component_ErrorNotEffective = "Component_ErrorNotEffective";
		}

		internal static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
		{
			{ Resource.Component_ErrorRequired, "{0} is required for {1}." },
			{ Resource.Component_ErrorInvalidValue, "{0} must be a {1}; '{2}' is not." },
			{ Resource.Component_ErrorInvalidRecord, "{0} does not refer to a record in the database." },
			{ Resource.Component_ErrorNotEffective, "{0} is no longer effective." }
		};
	}
}
