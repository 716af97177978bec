using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// Welririx.AssetManagement.LCA.LifeCycleAnalysisBase
	/// is the auto-generated base class for <see cref="LifeCycleAnalysis"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The developer shall use the derived class that contains the actual implementation.
	/// </para>
	/// </remarks>
	[GeneratedCode("Example Generator Rev 8.4.0.0", "8.4.0.0")]
	public abstract class LifeCycleAnalysisBase : Welririx.Core.Business.Component, ILifeCycleAnalysisBase
	{
		/// <summary>
		/// Welririx.AssetManagement.LCA.LifeCycleAnalysisBase.LifeCycleAnalysisBaseData
		/// is a sepcialized Welririx.Core.ComponentData that provides strong typed
		/// data storage for <see cref="LifeCycleAnalysisBase"/> data.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The developer shall not use this class directly.
		/// </para>
		/// </remarks>
		[GeneratedCode("Example Generator Rev 8.4.0.0", "8.4.0.0")]
		public class LifeCycleAnalysisBaseData : ComponentData<LifeCycleAnalysisBaseData>
		{
			public string ADDBY;
			public DateTime ADDDTTM;
			public Int32 ANALYSISKEY;
			public string ANALYSISNAME;
			public Int32 ASSETKEY;
			public Int32 ASSETTYPE;
			public string DESCRIPTION;
			public DateTime EXPDATE;
			public string MODBY;
			public DateTime MODDTTM;

			public LifeCycleAnalysisBaseData()
				: base(10)
			{
			}

			public override int GetColumnIndex(string name)
			{
				int i = -1;
				switch (name.ToUpper())
				{
					case "ADDBY":
						{
							i = 0;
							break;
						}
					case "ADDDTTM":
						{
							i = 1;
							break;
						}
					case "ANALYSISKEY":
						{
							i = 2;
							break;
						}
					case "ANALYSISNAME":
						{
							i = 3;
							break;
						}
					case "ASSETKEY":
						{
							i = 4;
							break;
						}
					case "ASSETTYPE":
						{
							i = 5;
							break;
						}
					case "DESCRIPTION":
						{
							i = 6;
							break;
						}
					case "EXPDATE":
						{
							i = 7;
							break;
						}
					case "MODBY":
						{
							i = 8;
							break;
						}
					case "MODDTTM":
						{
							i = 9;
							break;
						}
				}
				return i;
			}

			protected override void Copy(LifeCycleAnalysisBaseData from, LifeCycleAnalysisBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.ANALYSISKEY = from.ANALYSISKEY;
				to.ANALYSISNAME = from.ANALYSISNAME;
				to.ASSETKEY = from.ASSETKEY;
				to.ASSETTYPE = from.ASSETTYPE;
				to.DESCRIPTION = from.DESCRIPTION;
				to.EXPDATE = from.EXPDATE;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
			}
		}

		protected static SchemaTable m_SchemaTable;
		private LifeCycleAnalysisBaseData _lifeCycleAnalysisBaseData = new LifeCycleAnalysisBaseData();

		public LifeCycleAnalysisBase()
			: base()
		{
			m_sTableName = "LCAnalysis";
			KeyColumns.Add(new DBRef(m_sTableName, "ANALYSISKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "ANALYSISNAME"));
			SetDefaultValues();
		}

		public LifeCycleAnalysisBase(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			m_sTableName = "LCAnalysis";
			KeyColumns.Add(new DBRef(m_sTableName, "ANALYSISKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "ANALYSISNAME"));
			SetDefaultValues();
		}

		#region IAnalysis Members

		public virtual Int32 AnalysisKey
		{
			get
			{
				return _lifeCycleAnalysisBaseData.ANALYSISKEY;
			}
			set
			{
				bool bTriggerNotify = false;
				bool bChanged = false;
				if (_lifeCycleAnalysisBaseData.ANALYSISKEY != value)
				{
					_lifeCycleAnalysisBaseData.SetDirty("ANALYSISKEY");
					bChanged = true;
					IsValid = false;
					IsLoaded = false;
					bTriggerNotify = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_lifeCycleAnalysisBaseData.SetNull("ANALYSISKEY");
					_lifeCycleAnalysisBaseData.ANALYSISKEY = NullDefault.IntDefault;
				}
				else
				{
					_lifeCycleAnalysisBaseData.SetNotNull("ANALYSISKEY");
					_lifeCycleAnalysisBaseData.ANALYSISKEY = value;
				}

				if (bTriggerNotify)
				{
					NotifyParent();
				}
				if (bChanged)
				{
					InternalOnPropertyChanged("ANALYSISKEY", _lifeCycleAnalysisBaseData.ANALYSISKEY);
				}
			}
		}

		public virtual String AnalysisName
		{
			get
			{
				if(CanAutoLoad("ANALYSISNAME")){
				        LoadByKey();
				}
				return _lifeCycleAnalysisBaseData.ANALYSISNAME;
			}
			set
			{
				if(CanAutoLoad("ANALYSISNAME")){
				        LoadByKey();
				}
				bool bChanged = false;
				if (_lifeCycleAnalysisBaseData.ANALYSISNAME != value)
				{
					_lifeCycleAnalysisBaseData.SetDirty("ANALYSISNAME");
					bChanged = true;
					IsValid = false;
					if (Component.IsEmptyValue(value))
					{
						//If the AnalysisName is empty null out the alternate key too.
						AnalysisKey = NullDefault.IntDefault;
					}
				}

				if (Component.IsEmptyValue(value))
				{
					_lifeCycleAnalysisBaseData.SetNull("ANALYSISNAME");
					_lifeCycleAnalysisBaseData.ANALYSISNAME = NullDefault.StringDefault;
				}
				else
				{
					_lifeCycleAnalysisBaseData.SetNotNull("ANALYSISNAME");
					_lifeCycleAnalysisBaseData.ANALYSISNAME = value;
				}

				if (bChanged)
				{
					InternalOnPropertyChanged("ANALYSISNAME", _lifeCycleAnalysisBaseData.ANALYSISNAME);
				}
			}
		}

		public virtual IAsset Asset
		{
			get
			{
				if(CanAutoLoad("ASSETKEY")){
				        LoadByKey();
				}
				Result res = null;
				IComponent component = null;
				if (_lifeCycleAnalysisBaseData.ASSETKEY == NullDefault.IntDefault)
				{
					_lifeCycleAnalysisBaseData.ASSETKEY = 1;
					_lifeCycleAnalysisBaseData.SetNotNull("ASSETKEY");
				}

				res = GetChild("Welririx.AssetManagement.Asset", "Asset", ref component, true);
				if (res[0].Code == (long)Welririx.Core.ResultCode.CreateNewComponent)
				{
					((IAssetBase)component).AssetKey = _lifeCycleAnalysisBaseData.ASSETKEY;
				}
				else if (component != null)
				{
					_lifeCycleAnalysisBaseData.ASSETKEY = ((IAssetBase)component).AssetKey;
					InternalOnPropertyChanged("ASSETKEY", _lifeCycleAnalysisBaseData.ASSETKEY);
				}

				return (IAsset)component;
			}
			set
			{
				if(CanAutoLoad("ASSETKEY")){
				        LoadByKey();
				}
				bool bChanged = false;
				if (((value == null) && (_lifeCycleAnalysisBaseData.ASSETKEY != NullDefault.IntDefault)) ||
					((value != null) && (_lifeCycleAnalysisBaseData.ASSETKEY != ((IAssetBase)value).AssetKey)))
				{
					_lifeCycleAnalysisBaseData.SetDirty("ASSETKEY");
					bChanged = true;
				}

				if ((value == null) || (((IAssetBase)value).AssetKey == 0))
				{
					RemoveChild("Welririx.AssetManagement.Asset", "Asset");
					_lifeCycleAnalysisBaseData.ASSETKEY = 1;
				}
				else
				{
					SetChild("Welririx.AssetManagement.Asset", "Asset", value);
					_lifeCycleAnalysisBaseData.ASSETKEY = ((IAssetBase)value).AssetKey;
				}

				_lifeCycleAnalysisBaseData.SetNotNull("ASSETKEY");
				if (bChanged)
				{
					InternalOnPropertyChanged("ASSETKEY", _lifeCycleAnalysisBaseData.ASSETKEY);
				}
			}
		}

		public virtual IAssetType AssetType
		{
			get
			{
				if(CanAutoLoad("ASSETTYPE")){
				        LoadByKey();
				}
				Result res = null;
				IComponent component = null;
				if (_lifeCycleAnalysisBaseData.ASSETTYPE == NullDefault.IntDefault)
				{
					_lifeCycleAnalysisBaseData.ASSETTYPE = 1;
					_lifeCycleAnalysisBaseData.SetNotNull("ASSETTYPE");
				}

				res = GetChild("Welririx.AssetManagement.AssetType", "AssetType", ref component, true);
				if (res[0].Code == (long)Welririx.Core.ResultCode.CreateNewComponent)
				{
					((IAssetTypeBase)component).AssetType = _lifeCycleAnalysisBaseData.ASSETTYPE;
				}
				else if (component != null)
				{
					_lifeCycleAnalysisBaseData.ASSETTYPE = ((IAssetTypeBase)component).AssetType;
					InternalOnPropertyChanged("ASSETTYPE", _lifeCycleAnalysisBaseData.ASSETTYPE);
				}

				return (IAssetType)component;
			}
			set
			{
				if(CanAutoLoad("ASSETTYPE")){
				        LoadByKey();
				}
				bool bChanged = false;
				if (((value == null) && (_lifeCycleAnalysisBaseData.ASSETTYPE != NullDefault.IntDefault)) ||
					((value != null) && (_lifeCycleAnalysisBaseData.ASSETTYPE != ((IAssetTypeBase)value).AssetType)))
				{
					_lifeCycleAnalysisBaseData.SetDirty("ASSETTYPE");
					bChanged = true;
				}

				if ((value == null) || (((IAssetTypeBase)value).AssetType == 0))
				{
					RemoveChild("Welririx.AssetManagement.AssetType", "AssetType");
					_lifeCycleAnalysisBaseData.ASSETTYPE = 1;
				}
				else
				{
					SetChild("Welririx.AssetManagement.AssetType", "AssetType", value);
					_lifeCycleAnalysisBaseData.ASSETTYPE = ((IAssetTypeBase)value).AssetType;
				}

				_lifeCycleAnalysisBaseData.SetNotNull("ASSETTYPE");
				if (bChanged)
				{
					InternalOnPropertyChanged("ASSETTYPE", _lifeCycleAnalysisBaseData.ASSETTYPE);
				}
			}
		}

		public virtual String Description
		{
			get
			{
				if(CanAutoLoad("DESCRIPTION")){
				        LoadByKey();
				}
				return _lifeCycleAnalysisBaseData.DESCRIPTION;
			}
			set
			{
				if(CanAutoLoad("DESCRIPTION")){
				        LoadByKey();
				}
				bool bChanged = false;
				if (_lifeCycleAnalysisBaseData.DESCRIPTION != value)
				{
					_lifeCycleAnalysisBaseData.SetDirty("DESCRIPTION");
					bChanged = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_lifeCycleAnalysisBaseData.SetNull("DESCRIPTION");
					_lifeCycleAnalysisBaseData.DESCRIPTION = NullDefault.StringDefault;
				}
				else
				{
					_lifeCycleAnalysisBaseData.SetNotNull("DESCRIPTION");
					_lifeCycleAnalysisBaseData.DESCRIPTION = value;
				}

				if (bChanged)
				{
					InternalOnPropertyChanged("DESCRIPTION", _lifeCycleAnalysisBaseData.DESCRIPTION);
				}
			}
		}

		public virtual DateTime ExpireDate
		{
			get
			{
				if(CanAutoLoad("EXPDATE")){
				        LoadByKey();
				}
				return _lifeCycleAnalysisBaseData.EXPDATE;
			}
			set
			{
				if(CanAutoLoad("EXPDATE")){
				        LoadByKey();
				}
				bool bChanged = false;
				if (_lifeCycleAnalysisBaseData.EXPDATE != value)
				{
					_lifeCycleAnalysisBaseData.SetDirty("EXPDATE");
					bChanged = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_lifeCycleAnalysisBaseData.SetNull("EXPDATE");
					_lifeCycleAnalysisBaseData.EXPDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_lifeCycleAnalysisBaseData.SetNotNull("EXPDATE");
					_lifeCycleAnalysisBaseData.EXPDATE = value;
				}

				if (bChanged)
				{
					InternalOnPropertyChanged("EXPDATE", _lifeCycleAnalysisBaseData.EXPDATE);
				}
			}
		}

		public virtual IScenarioCollection Scenarios
		{
			get
			{
				IComponent component;
				Result res = GetChild("Welririx.AssetManagement.LCA.ScenarioCollection", "Scenarios", out component);
				if (res[0].Code == (long)ResultCode.CreateNewComponent)
				{
					//  Initialize the child properties to the default values
					((IScenarioCollectionBase)component).Analysis = _lifeCycleAnalysisBaseData.ANALYSISKEY;
				}
				return (IScenarioCollection)component;
			}
		}

		#endregion

		public override bool IsEffective
		{
			get
			{
				if (ExpireDate != NullDefault.DateTimeDefault)
				{
					return ExpireDate.Date >= DateTime.Now.Date;
				}
				return true;
			}
		}

		public override string SystemLicense
		{
			get
			{
				return "Asset Life Cycle Analysis";
			}
		}

		[ClientVisibility(ClientVisibility.VisibilityLevel.Information)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _lifeCycleAnalysisBaseData;
			}
		}

		/// <summary>
		/// LifeCycleAnalysisBase.GetFKRelationships returns the foreign key relationships that are for this table.
		/// </summary>
		/// <remarks>
		/// <para>
		/// The foreign key relationships may have a WHERE clause added to them if this component is a bounded
		/// component.  For example, an Asset's Comment component would automatically add 
		/// "ParentTable = 'Asset' and ParentKey = 999"
		/// </para>
		/// <para>
		/// This should not be called by the developer.  It will be called by the Welririx.Core routines
		/// that need to know the relationship of one component (i.e. Asset) to another component
		/// (i.e. Comment).
		/// </para>
		/// </remarks>
		/// <param name="oFKRelationships">The relationship pool that is to be added to.</param>
		/// <returns>A Welririx.Core.Result that indicates success or failure.</returns>
		public static Welririx.Core.Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;

			// Asset
			if (!oFKRelationships.ContainsKey("FK_ASSET_LCA1"))
			{
				Welririx.Core.Data.CRelation o = new Welririx.Core.Data.CRelation();
				o.Name = "FK_ASSET_LCA";
				o.FromProdFamAndTable = "AssetManagement.LCA.LCAnalysis";
				o.FromKey = "ASSETKEY";
				o.ToProdFamAndTable = "AssetManagement.COMP";
				o.ToKey = "COMPKEY";
				o.CommonID = "Asset";
				oFKRelationships.Add("FK_ASSET_LCA1", o);
			}

			// AssetType
			if (!oFKRelationships.ContainsKey("FK_ASSETTYPE_LCA1"))
			{
				Welririx.Core.Data.CRelation o = new Welririx.Core.Data.CRelation();
				o.Name = "FK_ASSETTYPE_LCA";
				o.FromProdFamAndTable = "AssetManagement.LCA.LCAnalysis";
				o.FromKey = "ASSETTYPE";
				o.ToProdFamAndTable = "AssetManagement.COMPTYPE";
				o.ToKey = "COMPTYPE";
				o.CommonID = "AssetType";
				oFKRelationships.Add("FK_ASSETTYPE_LCA1", o);
			}

			return res;
		}

		private static object m_SchemaTableSync = new object();

		/// <summary>
		/// LifeCycleAnalysisBase.GetSchemaTable returns the SchemaTable representing this component.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This should not be called by the developer.  It will be called by the Welririx.Core routines
		/// that need to know the database structures such as field names, data types, keys, etc.
		/// </para>
		/// </remarks>
		/// <param name="oTable">a reference to the returned SchemaTable representing this component</param>
		/// <returns>A Welririx.Core.Result that indicates success or failure.</returns>
		public static Welririx.Core.Result GetSchemaTable(out SchemaTable oTable)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						oTable = new SchemaTable();
						oTable.Name = "LCAnalysis";
						oTable.Owner = "AssetManagement_LCA";
						oTable.CommonID = "LifeCycleAnalysis";
						oTable.ProductFamily = "AssetManagement.LCA";
						oTable.HasNullRec = true;
						oTable.Moniker = "Welririx.AssetManagement.LCA.LifeCycleAnalysis";
						oTable.TableType = TableType.BaseTable;

						// Add all of the columns to the table...
						SchemaColumn col_ADDBY = new SchemaColumn();
						col_ADDBY.Name = "ADDBY";
						col_ADDBY.CommonID = "AddedBy";
						col_ADDBY.DataType = "V";
						col_ADDBY.ParentObject = oTable;
						col_ADDBY.Length = 30;
						col_ADDBY.UseSearchOrder = 0;
						col_ADDBY.ShowSearchOrder = 0;
						col_ADDBY.DefaultValue = "";
						col_ADDBY.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY", col_ADDBY);

						SchemaColumn col_ADDDTTM = new SchemaColumn();
						col_ADDDTTM.Name = "ADDDTTM";
						col_ADDDTTM.CommonID = "AddedDateTime";
						col_ADDDTTM.DataType = "T";
						col_ADDDTTM.ParentObject = oTable;
						col_ADDDTTM.Length = 0;
						col_ADDDTTM.UseSearchOrder = 0;
						col_ADDDTTM.ShowSearchOrder = 0;
						col_ADDDTTM.DefaultValue = "GETDATE()";
						col_ADDDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM", col_ADDDTTM);

						SchemaColumn col_ANALYSISKEY = new SchemaColumn();
						col_ANALYSISKEY.Name = "ANALYSISKEY";
						col_ANALYSISKEY.CommonID = "AnalysisKey";
						col_ANALYSISKEY.DataType = "I";
						col_ANALYSISKEY.ParentObject = oTable;
						col_ANALYSISKEY.Length = 0;
						col_ANALYSISKEY.UseSearchOrder = 0;
						col_ANALYSISKEY.ShowSearchOrder = 0;
						col_ANALYSISKEY.DefaultValue = "";
						col_ANALYSISKEY.HasCheckConstraint = false;
						col_ANALYSISKEY.Key = "PRIMARY";
						col_ANALYSISKEY.RefTable = "ZEQ_LCAnalysis";
						oTable.PrimaryKeyColl.Add("ANALYSISKEY");
						oTable.Columns.Add("ANALYSISKEY", col_ANALYSISKEY);

						SchemaColumn col_ANALYSISNAME = new SchemaColumn();
						col_ANALYSISNAME.Name = "ANALYSISNAME";
						col_ANALYSISNAME.CommonID = "AnalysisName";
						col_ANALYSISNAME.DataType = "V";
						col_ANALYSISNAME.ParentObject = oTable;
						col_ANALYSISNAME.Length = 60;
						col_ANALYSISNAME.UseSearchOrder = 1;
						col_ANALYSISNAME.ShowSearchOrder = 1;
						col_ANALYSISNAME.DefaultValue = "";
						col_ANALYSISNAME.HasCheckConstraint = false;
						col_ANALYSISNAME.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("AnalysisName");
						oTable.Columns.Add("ANALYSISNAME", col_ANALYSISNAME);

						SchemaColumn col_ASSETKEY = new SchemaColumn();
						col_ASSETKEY.Name = "ASSETKEY";
						col_ASSETKEY.CommonID = "Asset";
						col_ASSETKEY.DataType = "I";
						col_ASSETKEY.ParentObject = oTable;
						col_ASSETKEY.Length = 0;
						col_ASSETKEY.UseSearchOrder = 0;
						col_ASSETKEY.ShowSearchOrder = 0;
						col_ASSETKEY.DefaultValue = "1";
						col_ASSETKEY.HasCheckConstraint = false;
						col_ASSETKEY.FKey = "AssetManagement.COMP";
						col_ASSETKEY.FKeyAsCommonID = "AssetManagement.Asset";
						col_ASSETKEY.FKeyColName = "COMPKEY";
						oTable.Columns.Add("ASSETKEY", col_ASSETKEY);

						SchemaColumn col_ASSETTYPE = new SchemaColumn();
						col_ASSETTYPE.Name = "ASSETTYPE";
						col_ASSETTYPE.CommonID = "AssetType";
						col_ASSETTYPE.DataType = "I";
						col_ASSETTYPE.ParentObject = oTable;
						col_ASSETTYPE.Length = 0;
						col_ASSETTYPE.UseSearchOrder = 0;
						col_ASSETTYPE.ShowSearchOrder = 0;
						col_ASSETTYPE.DefaultValue = "1";
						col_ASSETTYPE.HasCheckConstraint = false;
						col_ASSETTYPE.FKey = "AssetManagement.COMPTYPE";
						col_ASSETTYPE.FKeyAsCommonID = "AssetManagement.AssetType";
						col_ASSETTYPE.FKeyColName = "COMPTYPE";
						oTable.Columns.Add("ASSETTYPE", col_ASSETTYPE);

						SchemaColumn col_DESCRIPTION = new SchemaColumn();
						col_DESCRIPTION.Name = "DESCRIPTION";
						col_DESCRIPTION.CommonID = "Description";
						col_DESCRIPTION.DataType = "V";
						col_DESCRIPTION.ParentObject = oTable;
						col_DESCRIPTION.Length = 300;
						col_DESCRIPTION.UseSearchOrder = 2;
						col_DESCRIPTION.ShowSearchOrder = 2;
						col_DESCRIPTION.DefaultValue = "";
						col_DESCRIPTION.HasCheckConstraint = false;
						oTable.Columns.Add("DESCRIPTION", col_DESCRIPTION);

						SchemaColumn col_EXPDATE = new SchemaColumn();
						col_EXPDATE.Name = "EXPDATE";
						col_EXPDATE.CommonID = "ExpireDate";
						col_EXPDATE.DataType = "T";
						col_EXPDATE.ParentObject = oTable;
						col_EXPDATE.Length = 0;
						col_EXPDATE.UseSearchOrder = 0;
						col_EXPDATE.ShowSearchOrder = 0;
						col_EXPDATE.DefaultValue = "";
						col_EXPDATE.HasCheckConstraint = false;
						oTable.Columns.Add("EXPDATE", col_EXPDATE);

						SchemaColumn col_MODBY = new SchemaColumn();
						col_MODBY.Name = "MODBY";
						col_MODBY.CommonID = "LastModifiedBy";
						col_MODBY.DataType = "V";
						col_MODBY.ParentObject = oTable;
						col_MODBY.Length = 30;
						col_MODBY.UseSearchOrder = 0;
						col_MODBY.ShowSearchOrder = 0;
						col_MODBY.DefaultValue = "";
						col_MODBY.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY", col_MODBY);

						SchemaColumn col_MODDTTM = new SchemaColumn();
						col_MODDTTM.Name = "MODDTTM";
						col_MODDTTM.CommonID = "LastModifiedDateTime";
						col_MODDTTM.DataType = "T";
						col_MODDTTM.ParentObject = oTable;
						col_MODDTTM.Length = 0;
						col_MODDTTM.UseSearchOrder = 0;
						col_MODDTTM.ShowSearchOrder = 0;
						col_MODDTTM.DefaultValue = "";
						col_MODDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM", col_MODDTTM);

						//  Save this newly created table!
						m_SchemaTable = oTable;
					}	// done within synchronization lock
				}	// end lock
			}	// end if schema table has already been loaded.

			//  Return the schema table...
			oTable = m_SchemaTable;

			return res;
		}

	/// <summary>
	/// LifeCycleAnalysisBase.GetTableNameOfChildCollection returns the table name associated with a child
	/// collection property.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This should not be called by the developer.  It will be called by the Welririx.Core routines
	/// that need to know the database structures such as field names, data types, keys, etc.
	/// </para>
	/// </remarks>
	/// <param name="sFKCommonID">the common ID of the child collection property</param>
	/// <returns>A string representing the table name of the collection or null.</returns>
	public static string GetTableNameOfChildCollection(string sFKCommonID)
	{
		switch (sFKCommonID)
		{
			case "Scenarios":
				return "AssetManagement.LCA.Scenario";
			}
			return null;
	}

	/// <summary>
	/// LifeCycleAnalysisBase.GetTheSchemaTable returns the SchemaTable representing this component.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This should not be called by the developer.  It will be called by the Welririx.Core routines
	/// that need to know the database structures such as field names, data types, keys, etc.
	/// </para>
	/// </remarks>
	/// <param name="oTable">a reference to the returned SchemaTable representing this component</param>
	/// <returns>A Welririx.Core.Result that indicates success or failure.</returns>
		protected override Welririx.Core.Result GetTheSchemaTable(out 
			SchemaTable oTable)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			oTable = null;
			
			res = GetSchemaTable(out oTable);

			if (res.IsSuccess)
			{
				res = AppendParentClassColumnsToSchema(ref oTable);
			}

			return res;
		}

		public override Welririx.Core.Result SetDataValue(string name, object value)
		{
			Welririx.Core.Result res = Welririx.Core.Result.Success;
			switch(name.ToUpper())
			{
				case "ADDBY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is String)
					{
						if ((string)value != _lifeCycleAnalysisBaseData.ADDBY)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ADDBY");
							_lifeCycleAnalysisBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _lifeCycleAnalysisBaseData.ADDBY);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ADDBY");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.String", Convert.ToString(value)}));
					}

					break;
				}
				case "ADDDTTM":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is DateTime)
					{
						if ((DateTime)value != _lifeCycleAnalysisBaseData.ADDDTTM)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ADDDTTM");
							_lifeCycleAnalysisBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _lifeCycleAnalysisBaseData.ADDDTTM);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.DateTime", Convert.ToString(value)}));
					}

					break;
				}
				case "ANALYSISKEY":
				{
					if (value is Int32)
					{
						if ((int)value != _lifeCycleAnalysisBaseData.ANALYSISKEY)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ANALYSISKEY");
							IsValid = false;
							IsLoaded = false;
							_lifeCycleAnalysisBaseData.ANALYSISKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("ANALYSISKEY", _lifeCycleAnalysisBaseData.ANALYSISKEY);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ANALYSISKEY");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ANALYSISKEY");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.Int32", Convert.ToString(value)}));
					}

					break;
				}
				case "ANALYSISNAME":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is String)
					{
						if ((string)value != _lifeCycleAnalysisBaseData.ANALYSISNAME)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ANALYSISNAME");
							IsValid = false;
							_lifeCycleAnalysisBaseData.ANALYSISNAME = (string)value;
							InternalOnPropertyChanged("ANALYSISNAME", _lifeCycleAnalysisBaseData.ANALYSISNAME);
							if (Component.IsEmptyValue(value))
							{
								//If the AnalysisName is empty null out the alternate key too.
								SetDataValue("ANALYSISKEY",NullDefault.IntDefault);
							}
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ANALYSISNAME");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ANALYSISNAME");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.String", Convert.ToString(value)}));
					}

					break;
				}
				case "ASSETKEY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is Int32)
					{
						if ((int)value != _lifeCycleAnalysisBaseData.ASSETKEY)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ASSETKEY");
							_lifeCycleAnalysisBaseData.ASSETKEY = (int)value;
							InternalOnPropertyChanged("ASSETKEY", _lifeCycleAnalysisBaseData.ASSETKEY);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ASSETKEY");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ASSETKEY");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.Int32", Convert.ToString(value)}));
					}

					break;
				}
				case "ASSETTYPE":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is Int32)
					{
						if ((int)value != _lifeCycleAnalysisBaseData.ASSETTYPE)
						{
							_lifeCycleAnalysisBaseData.SetDirty("ASSETTYPE");
							_lifeCycleAnalysisBaseData.ASSETTYPE = (int)value;
							InternalOnPropertyChanged("ASSETTYPE", _lifeCycleAnalysisBaseData.ASSETTYPE);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("ASSETTYPE");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("ASSETTYPE");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.Int32", Convert.ToString(value)}));
					}

					break;
				}
				case "DESCRIPTION":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is String)
					{
						if ((string)value != _lifeCycleAnalysisBaseData.DESCRIPTION)
						{
							_lifeCycleAnalysisBaseData.SetDirty("DESCRIPTION");
							_lifeCycleAnalysisBaseData.DESCRIPTION = (string)value;
							InternalOnPropertyChanged("DESCRIPTION", _lifeCycleAnalysisBaseData.DESCRIPTION);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("DESCRIPTION");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("DESCRIPTION");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.String", Convert.ToString(value)}));
					}

					break;
				}
				case "EXPDATE":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is DateTime)
					{
						if ((DateTime)value != _lifeCycleAnalysisBaseData.EXPDATE)
						{
							_lifeCycleAnalysisBaseData.SetDirty("EXPDATE");
							_lifeCycleAnalysisBaseData.EXPDATE = (DateTime)value;
							InternalOnPropertyChanged("EXPDATE", _lifeCycleAnalysisBaseData.EXPDATE);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("EXPDATE");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("EXPDATE");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.DateTime", Convert.ToString(value)}));
					}

					break;
				}
				case "MODBY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is String)
					{
						if ((string)value != _lifeCycleAnalysisBaseData.MODBY)
						{
							_lifeCycleAnalysisBaseData.SetDirty("MODBY");
							_lifeCycleAnalysisBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _lifeCycleAnalysisBaseData.MODBY);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("MODBY");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.String", Convert.ToString(value)}));
					}

					break;
				}
				case "MODDTTM":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					if (value is DateTime)
					{
						if ((DateTime)value != _lifeCycleAnalysisBaseData.MODDTTM)
						{
							_lifeCycleAnalysisBaseData.SetDirty("MODDTTM");
							_lifeCycleAnalysisBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _lifeCycleAnalysisBaseData.MODDTTM);
						}

						if (Component.IsEmptyValue(value))
						{
							_lifeCycleAnalysisBaseData.SetNull("MODDTTM");
						}
						else
						{
							_lifeCycleAnalysisBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						res = new Welririx.Core.Result((long)ResultCode.ComponentErrorInvalidValue, ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidValue",new string[]{name, "System.DateTime", Convert.ToString(value)}));
					}

					break;
				}
				default:
				{
					res = base.SetDataValue(name, value);
					break;
				}
			}

			return res;
		}

		public override object GetDataValue(string name)
		{
			object res = null;
			switch(name.ToUpper())
			{
				case "ADDBY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.ADDBY;
					break;
				}
				case "ADDDTTM":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.ADDDTTM;
					break;
				}
				case "ANALYSISKEY":
				{
					res = _lifeCycleAnalysisBaseData.ANALYSISKEY;
					break;
				}
				case "ANALYSISNAME":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.ANALYSISNAME;
					break;
				}
				case "ASSETKEY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.ASSETKEY;
					break;
				}
				case "ASSETTYPE":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.ASSETTYPE;
					break;
				}
				case "DESCRIPTION":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.DESCRIPTION;
					break;
				}
				case "EXPDATE":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.EXPDATE;
					break;
				}
				case "MODBY":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.MODBY;
					break;
				}
				case "MODDTTM":
				{
					if(CanAutoLoad(name)){
					         LoadByKey();
					}
					res = _lifeCycleAnalysisBaseData.MODDTTM;
					break;
				}
				default:
				{
					res = base.GetDataValue(name);
					break;
				}
			}

			return res;
		}

		protected override Welririx.Core.Result CheckAllRequired()
		{
			Welririx.Core.Result res = Result.Success;
			Welririx.Core.Result lRes = Result.Success;


			//Check base class first
			res = base.CheckAllRequired();

			#region Required Parent Properties Check
			if (IsNull("ANALYSISNAME"))
			{
				res = res.Add(new Result((long)ResultCode.RuleCheckIsRequired, ResultSeverity.Severe, LoadLocalString("Component_ErrorRequired",new string[]{"AnalysisName", "LifeCycleAnalysis"})));
			}
			#endregion

			#region Required Child Properties Check

			//  Force to load
			IAsset lAsset = Asset;
			IAssetType lAssetType = AssetType;

			#endregion
			return res;
		}

		protected override Welririx.Core.Result CheckChildrenInDatabase()
		{
			Welririx.Core.Result res = Result.Success;
			Welririx.Core.Result lRes = Result.Success;

			res = base.CheckChildrenInDatabase();
			if (Asset != null){
				lRes = Asset.CheckInDatabase();
				if (!lRes.IsSuccess){
					res = res.Add(new Result((long)ResultCode.ComponentErrorInvalidRecord,ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidRecord",new string[]{"Asset"})));
					res = res.Add(lRes);
				}
				else if (IsDirty("ASSETKEY") && !Asset.IsEffective && ((IReadOnlyComponent)Asset).IsLoaded)
				{
					res = res.Add(new Result((long)ResultCode.ComponentBizRuleNotEffective, ResultSeverity.Severe, LoadLocalString("Component_ErrorNotEffective",new string[]{"Asset"})));
				}
				else {
					Asset = Asset;
				}
			}
			if (AssetType != null){
				lRes = AssetType.CheckInDatabase();
				if (!lRes.IsSuccess){
					res = res.Add(new Result((long)ResultCode.ComponentErrorInvalidRecord,ResultSeverity.Severe, LoadLocalString("Component_ErrorInvalidRecord",new string[]{"AssetType"})));
					res = res.Add(lRes);
				}
				else if (IsDirty("ASSETTYPE") && !AssetType.IsEffective && ((IReadOnlyComponent)AssetType).IsLoaded)
				{
					res = res.Add(new Result((long)ResultCode.ComponentBizRuleNotEffective, ResultSeverity.Severe, LoadLocalString("Component_ErrorNotEffective",new string[]{"AssetType"})));
				}
				else {
					AssetType = AssetType;
				}
			}
			return res;
		}

		public override void SetDefaultValues()
		{
			_lifeCycleAnalysisBaseData.ADDBY = NullDefault.StringDefault;
			_lifeCycleAnalysisBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_lifeCycleAnalysisBaseData.ANALYSISKEY = NullDefault.IntDefault;
			_lifeCycleAnalysisBaseData.ANALYSISNAME = NullDefault.StringDefault;
			_lifeCycleAnalysisBaseData.ASSETKEY = NullDefault.IntDefault;
			_lifeCycleAnalysisBaseData.ASSETTYPE = NullDefault.IntDefault;
			_lifeCycleAnalysisBaseData.DESCRIPTION = NullDefault.StringDefault;
			_lifeCycleAnalysisBaseData.EXPDATE = NullDefault.DateTimeDefault;
			_lifeCycleAnalysisBaseData.MODBY = NullDefault.StringDefault;
			_lifeCycleAnalysisBaseData.MODDTTM = NullDefault.DateTimeDefault;
			base.SetDefaultValues();
		}
	}	// end of class LifeCycleAnalysisBase
}
