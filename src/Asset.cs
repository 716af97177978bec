// The asset component of this product's asset management (table AssetManagement.COMP), reduced
// to what the LCA module uses: LifeCycleAnalysisBase.Asset refers to an asset by its key, checks
// that its row is in the database and asks whether it is effective.
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.AssetManagement
{
	/// <summary>
	/// The columns of an asset that the LCA module uses.
	/// </summary>
	public interface IAssetBase : Welririx.Core.Business.IComponent
	{
		int AssetKey { get; set; }
	}

	/// <summary>
	/// An asset.
	/// </summary>
	public interface IAsset : IAssetBase
	{
	}

	/// <summary>
	/// An asset (a row of AssetManagement.COMP), known by its key COMPKEY.
	/// </summary>
	[Serializable]
	public class Asset : Welririx.Core.Business.Component, IAsset
	{
		/// <summary>
		/// The column values of an asset.
		/// </summary>
		public class AssetData : ComponentData<AssetData>
		{
			public int COMPKEY;

			public AssetData() : base(1) {}

			public override int GetColumnIndex(string name)
			{
				switch (name.ToUpper())
				{
					case "COMPKEY":
						return 0;
					default:
						return -1;
				}
			}

			protected override void Copy(AssetData from, AssetData to)
			{
				to.COMPKEY = from.COMPKEY;
			}
		}

		private AssetData _assetData = new AssetData();
		protected static SchemaTable m_SchemaTable;
		private static object m_SchemaTableSync = new object();

		public Asset() : base()
		{
			m_sTableName = "COMP";
			KeyColumns.Add(new DBRef(m_sTableName, "COMPKEY"));
			SetDefaultValues();
		}

		/// <summary>
		/// The key of the asset (COMPKEY).
		/// </summary>
		public virtual int AssetKey
		{
			get
			{
				return _assetData.COMPKEY;
			}
			set
			{
				bool bChanged = false;
				if (_assetData.COMPKEY != value)
				{
					_assetData.SetDirty("COMPKEY");
					IsValid = false;
					IsLoaded = false;
					bChanged = true;
				}

				if (IsEmptyValue(value))
				{
					_assetData.SetNull("COMPKEY");
					_assetData.COMPKEY = NullDefault.IntDefault;
				}
				else
				{
					_assetData.SetNotNull("COMPKEY");
					_assetData.COMPKEY = value;
				}

				if (bChanged)
				{
					NotifyParent();
					InternalOnPropertyChanged("COMPKEY", _assetData.COMPKEY);
				}
			}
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
				return _assetData;
			}
		}

		public override object GetDataValue(string name)
		{
			switch (name.ToUpper())
			{
				case "COMPKEY":
					return _assetData.COMPKEY;
				default:
					return base.GetDataValue(name);
			}
		}

		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch (name.ToUpper())
			{
				case "COMPKEY":
					if (value is int)
					{
						AssetKey = (int)value;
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
		/// The table AssetManagement.COMP as far as this module knows it: its key column.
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
						table.Name = "COMP";
						table.Owner = "AssetManagement";
						table.CommonID = "Asset";
						table.ProductFamily = "AssetManagement";
						table.HasNullRec = true;
						table.Moniker = "Welririx.AssetManagement.Asset";
						table.TableType = TableType.BaseTable;

						SchemaColumn oCompKey = new SchemaColumn();
						oCompKey.Name = "COMPKEY";
						oCompKey.CommonID = "AssetKey";
						oCompKey.DataType = "I";
						oCompKey.ParentObject = table;
						oCompKey.Length = 0;
						oCompKey.DefaultValue = "";
						oCompKey.HasCheckConstraint = false;
						oCompKey.Key = "PRIMARY";
						table.PrimaryKeyColl.Add("COMPKEY");
						table.Columns.Add("COMPKEY", oCompKey);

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
			_assetData.COMPKEY = NullDefault.IntDefault;
			base.SetDefaultValues();
		}
	}
}
