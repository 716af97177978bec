// The asset type component of this product's asset management (table AssetManagement.COMPTYPE),
// reduced to what the LCA module uses: LifeCycleAnalysisBase.AssetType refers to an asset type by
// its key, checks that its row is in the database and asks whether it is effective.
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement
{
	/// <summary>
	/// The columns of an asset type that the LCA module uses.
	/// </summary>
	public interface IAssetTypeBase : Welririx.Core.Business.IComponent
	{
		/// <summary>
		/// The key of the asset type (COMPTYPE).
		/// </summary>
		int AssetType { get; set; }
	}

	/// <summary>
	/// An asset type.
	/// </summary>
	public interface IAssetType : IAssetTypeBase
	{
	}

	/// <summary>
	/// An asset type (a row of AssetManagement.COMPTYPE), known by its key COMPTYPE.
	/// </summary>
	[Serializable]
	public class AssetType : Welririx.Core.Business.Component, IAssetType
	{
		/// <summary>
		/// The column values of an asset type.
		/// </summary>
		public class AssetTypeData : ComponentData<AssetTypeData>
		{
			public int COMPTYPE;

			public AssetTypeData() : base(1) {}

			public override int GetColumnIndex(string name)
			{
				switch (name.ToUpper())
				{
					case "COMPTYPE":
						return 0;
					default:
						return -1;
				}
			}

			protected override void Copy(AssetTypeData from, AssetTypeData to)
			{
				to.COMPTYPE = from.COMPTYPE;
			}
		}

		private AssetTypeData _assetTypeData = new AssetTypeData();
		protected static SchemaTable m_SchemaTable;
		private static object m_SchemaTableSync = new object();

		public AssetType() : base()
		{
			m_sTableName = "COMPTYPE";
			KeyColumns.Add(new DBRef(m_sTableName, "COMPTYPE"));
			SetDefaultValues();
		}

		/// <summary>
		/// The key of the asset type (COMPTYPE). The interface calls it AssetType, a name this
		/// class cannot give a member of its own.
		/// </summary>
		public virtual int AssetTypeKey
		{
			get
			{
				return _assetTypeData.COMPTYPE;
			}
			set
			{
				bool bChanged = false;
				if (_assetTypeData.COMPTYPE != value)
				{
					_assetTypeData.SetDirty("COMPTYPE");
					IsValid = false;
					IsLoaded = false;
					bChanged = true;
				}

				if (IsEmptyValue(value))
				{
					_assetTypeData.SetNull("COMPTYPE");
					_assetTypeData.COMPTYPE = NullDefault.IntDefault;
				}
				else
				{
					_assetTypeData.SetNotNull("COMPTYPE");
					_assetTypeData.COMPTYPE = value;
				}

				if (bChanged)
				{
					NotifyParent();
					InternalOnPropertyChanged("COMPTYPE", _assetTypeData.COMPTYPE);
				}
			}
		}

		int IAssetTypeBase.AssetType
		{
			get { return AssetTypeKey; }
			set { AssetTypeKey = value; }
		}

		public override string SystemLicense
		{
			get
			{
				return "Asset Management";
			}
		}

		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _assetTypeData;
			}
		}

		public override object GetDataValue(string name)
		{
			switch (name.ToUpper())
			{
				case "COMPTYPE":
					return _assetTypeData.COMPTYPE;
				default:
					return base.GetDataValue(name);
			}
		}

		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch (name.ToUpper())
			{
				case "COMPTYPE":
					if (value is int)
					{
						AssetTypeKey = (int)value;
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}
			return result;
		}

		/// <summary>
		/// The table AssetManagement.COMPTYPE as far as this module knows it: its key column.
		/// </summary>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;

			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						SchemaTable table = new SchemaTable();
						table.Name = "COMPTYPE";
						table.Owner = "AssetManagement";
						table.CommonID = "AssetType";
						table.ProductFamily = "AssetManagement";
						table.HasNullRec = true;
						table.Moniker = "Welririx.AssetManagement.AssetType";
						table.TableType = TableType.BaseTable;

						SchemaColumn oCompType = new SchemaColumn();
						oCompType.Name = "COMPTYPE";
						oCompType.CommonID = "AssetType";
						oCompType.DataType = "I";
						oCompType.ParentObject = table;
						oCompType.Length = 0;
						oCompType.DefaultValue = "";
						oCompType.HasCheckConstraint = false;
						oCompType.Key = "PRIMARY";
						table.PrimaryKeyColl.Add("COMPTYPE");
						table.Columns.Add("COMPTYPE", oCompType);

						m_SchemaTable = table;
					}
				}
			}
			oTable = m_SchemaTable;
			return result;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		public override void SetDefaultValues()
		{
			_assetTypeData.COMPTYPE = NullDefault.IntDefault;
			base.SetDefaultValues();
		}
	}
}
