using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;


namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// <para>
	/// The base class for the 'CostItemTemplate' business component.
	/// A code-generated base class. This class should not be directly modified.
	/// It provides base functionality, and any extended functionality should
	/// be built upon this base.
	/// </para>
	/// <para>
	/// The 'CostItemTemplate' business component is defined by a database table,
	/// and has an in-memory 'state' corresponding to its underlying data store, plus
	/// the ability to navigate parent child relationships.
	/// </para>
	/// </summary>


	[System.CodeDom.Compiler.GeneratedCodeAttribute("Component Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public abstract class CostItemTemplateBase : Component, ICostItemTemplateBase
	{
		/// <summary>
		/// Base data store class.
		/// </summary>

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Component Code Generator Rev 8.4.0.0", "8.4.0.0")]
		public class CostItemTemplateBaseData : ComponentData<CostItemTemplateBase.CostItemTemplateBaseData>
		{
			public string	ADDBY;
			public DateTime	ADDDTTM;
			public int	COSTGROUPKEY;
			public int	COSTITEMTEMPLATEKEY;
			public string	ITEMNAME;
			public string	MODBY;
			public DateTime	MODDTTM;
			public int	ORDERNO;
			
			public CostItemTemplateBaseData() : base(8)
			{
			}

			public override int GetColumnIndex(string name) 
			{
				int iColumnIndex = -1;
				switch(name.ToUpper())
				{
				case "ADDBY":
					iColumnIndex = 0;
					break;
				case "ADDDTTM":
					iColumnIndex = 1;
					break;
				case "COSTGROUPKEY":
					iColumnIndex = 2;
					break;
				case "COSTITEMTEMPLATEKEY":
					iColumnIndex = 3;
					break;
				case "ITEMNAME":
					iColumnIndex = 4;
					break;
				case "MODBY":
					iColumnIndex = 5;
					break;
				case "MODDTTM":
					iColumnIndex = 6;
					break;
				case "ORDERNO":
					iColumnIndex = 7;
					break;
				default:
					break;
				}
				return iColumnIndex;
			}

			protected override void Copy(CostItemTemplateBase.CostItemTemplateBaseData from, CostItemTemplateBase.CostItemTemplateBaseData to)
			{
				to.ADDBY	 = from.ADDBY;
				to.ADDDTTM	 = from.ADDDTTM;
				to.COSTGROUPKEY	 = from.COSTGROUPKEY;
				to.COSTITEMTEMPLATEKEY	 = from.COSTITEMTEMPLATEKEY;
				to.ITEMNAME	 = from.ITEMNAME;
				to.MODBY	 = from.MODBY;
				to.MODDTTM	 = from.MODDTTM;
				to.ORDERNO	 = from.ORDERNO;
			}
		}
		

		// The static reference to the component's table definition

		protected static SchemaTable m_SchemaTable;

		/// <summary>
		/// The constructor (default).
		/// </summary>

		public CostItemTemplateBase()
		{
			m_sTableName = "CostItemTemplate";
			KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMTEMPLATEKEY"));
			ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPTEMPLATEKEY", "CostGroupTemplate"));
			SetDefaultValues();
		}

		/// <summary>
		/// The constructor (copy).
		/// </summary>
		/// <param name="info">
		/// Serialization data.
		/// </param>
		/// <param name="context">
		/// The stream where the information came from.
		/// </param>

		public CostItemTemplateBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "CostItemTemplate";
			KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMTEMPLATEKEY"));
			ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPTEMPLATEKEY", "CostGroupTemplate"));
			SetDefaultValues();
		}

		/// <summary>
		/// Sets or retrieves the 'CostGroupTemplate' child 'CostGroupTemplate' persistent object.
		/// </summary>
		
		public virtual ICostGroupTemplate CostGroupTemplate
		{
			set
			{
				if (CanAutoLoad("COSTGROUPKEY"))
				{
					LoadByKey();
				}
				bool bChanged = false;
				if ((value == null && _costItemTemplateBaseData.COSTGROUPKEY != NullDefault.IntDefault) || (value != null && _costItemTemplateBaseData.COSTGROUPKEY != value.CostGroupTemplateKey))
				{
					_costItemTemplateBaseData.SetDirty("COSTGROUPKEY");
					bChanged = true;
				}

				if ((value == null) || (value.CostGroupTemplateKey == 0))
				{
					RemoveChild("Welririx.AssetManagement.LCA.CostGroupTemplate", "CostGroupTemplate");
					_costItemTemplateBaseData.COSTGROUPKEY = 1;
				}
				else
				{
					SetChild("Welririx.AssetManagement.LCA.CostGroupTemplate", "CostGroupTemplate", value);
					_costItemTemplateBaseData.COSTGROUPKEY = value.CostGroupTemplateKey;
				}

				_costItemTemplateBaseData.SetNotNull("COSTGROUPKEY");


				if (bChanged)
				{
					InternalOnPropertyChanged("COSTGROUPKEY", _costItemTemplateBaseData.COSTGROUPKEY);
				}
}
			get
			{
				if (CanAutoLoad("COSTGROUPKEY"))
				{
					LoadByKey();
				}
				Result rGTR = null;
				IComponent oGotChild = null;
				if(_costItemTemplateBaseData.COSTGROUPKEY == NullDefault.IntDefault)
				{
					_costItemTemplateBaseData.COSTGROUPKEY = 1;
					_costItemTemplateBaseData.SetNotNull("COSTGROUPKEY");
				}
				rGTR = GetChild("Welririx.AssetManagement.LCA.CostGroupTemplate", "CostGroupTemplate", ref oGotChild, true);

				if (rGTR[0].Code == (long)ResultCode.CreateNewComponent)
				{
					((ICostGroupTemplateBase)oGotChild).CostGroupTemplateKey = _costItemTemplateBaseData.COSTGROUPKEY;
				}
				else
				{
					if (oGotChild != null)
					{	
						_costItemTemplateBaseData.COSTGROUPKEY = ((ICostGroupTemplateBase)oGotChild).CostGroupTemplateKey;
						InternalOnPropertyChanged("COSTGROUPKEY", _costItemTemplateBaseData.COSTGROUPKEY);
					}
				}
				return (ICostGroupTemplate)oGotChild;
}
		}

		// CostItemTemplateKey

		/// <summary>
		/// Gets or sets the 'CostItemTemplateKey' property.
		/// </summary>

		public virtual int CostItemTemplateKey
		{
			get
			{
				return _costItemTemplateBaseData.COSTITEMTEMPLATEKEY;
			}
			set
			{
				bool bTriggerNotify = false;
				bool bChanged = false;
				if (_costItemTemplateBaseData.COSTITEMTEMPLATEKEY != value)
				{
					_costItemTemplateBaseData.SetDirty("COSTITEMTEMPLATEKEY");
					bChanged = true;
					IsValid=false;
					IsLoaded=false;
					bTriggerNotify = true;
				}
				if (IsEmptyValue(value))
				{
					_costItemTemplateBaseData.SetNull("COSTITEMTEMPLATEKEY");
					_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = NullDefault.IntDefault;
				}
				else
				{
					_costItemTemplateBaseData.SetNotNull("COSTITEMTEMPLATEKEY");
					_costItemTemplateBaseData.COSTITEMTEMPLATEKEY =value;
				}
				if (bTriggerNotify)
				{
					NotifyParent();
				}
				if (bChanged)
				{
					InternalOnPropertyChanged("COSTITEMTEMPLATEKEY", _costItemTemplateBaseData.COSTITEMTEMPLATEKEY);
				}
			}
		}

		// ItemName

		/// <summary>
		/// Gets or sets the 'ItemName' property.
		/// </summary>

		public virtual string ItemName
		{
			get
			{
				if (CanAutoLoad("ITEMNAME"))
				{
					LoadByKey();
				}
				return _costItemTemplateBaseData.ITEMNAME;
			}
			set
			{
				if (CanAutoLoad("ITEMNAME"))
				{
					LoadByKey();
				}
				bool bChanged = false;
				if (_costItemTemplateBaseData.ITEMNAME != value)
				{
					_costItemTemplateBaseData.SetDirty("ITEMNAME");
					bChanged = true;
				}
				if (IsEmptyValue(value))
				{
					_costItemTemplateBaseData.SetNull("ITEMNAME");
					_costItemTemplateBaseData.ITEMNAME = NullDefault.StringDefault;
				}
				else
				{
					_costItemTemplateBaseData.SetNotNull("ITEMNAME");
					_costItemTemplateBaseData.ITEMNAME =value;
				}
				if (bChanged)
				{
					InternalOnPropertyChanged("ITEMNAME", _costItemTemplateBaseData.ITEMNAME);
				}
			}
		}

		// Order

		/// <summary>
		/// Gets or sets the 'Order' property.
		/// </summary>

		public virtual int Order
		{
			get
			{
				if (CanAutoLoad("ORDERNO"))
				{
					LoadByKey();
				}
				return _costItemTemplateBaseData.ORDERNO;
			}
			set
			{
				if (CanAutoLoad("ORDERNO"))
				{
					LoadByKey();
				}
				bool bChanged = false;
				if (_costItemTemplateBaseData.ORDERNO != value)
				{
					_costItemTemplateBaseData.SetDirty("ORDERNO");
					bChanged = true;
				}
				if (IsEmptyValue(value))
				{
					_costItemTemplateBaseData.SetNull("ORDERNO");
					_costItemTemplateBaseData.ORDERNO = NullDefault.IntDefault;
				}
				else
				{
					_costItemTemplateBaseData.SetNotNull("ORDERNO");
					_costItemTemplateBaseData.ORDERNO =value;
				}
				if (bChanged)
				{
					InternalOnPropertyChanged("ORDERNO", _costItemTemplateBaseData.ORDERNO);
				}
			}
		}
		

		private CostItemTemplateBaseData _costItemTemplateBaseData = new CostItemTemplateBaseData();

		static private object m_SchemaTableSync = new object();



		public override string SystemLicense
		{
			get
			{
				return "Asset Life Cycle Analysis";
			}
		}

		[ClientVisibility(ClientVisibility.VisibilityLevel.eObjectLevel)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _costItemTemplateBaseData; }
		}

		protected override Result CheckAllRequired()
		{
			Result oResult = Result.Success;
			Result oTmp = Result.Success;

			oResult = base.CheckAllRequired();
			// ItemName
			if (IsNull("ITEMNAME"))
			{
				oResult = oResult.Add(new Result(597144289106771, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", new string[] { "ItemName", "CostItemTemplate" })));
			}
			// Order
			if (IsNull("ORDERNO"))
			{
				oResult = oResult.Add(new Result(597144289106772, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", new string[] { "Order", "CostItemTemplate" })));
			}

			return oResult;
		}

		protected override Result CheckChildrenInDatabase()
		{
			Result oResult = Result.Success;
			Result oMyResult;

			oResult = base.CheckChildrenInDatabase();

			if (CostGroupTemplate != null)
			{
				oMyResult = CostGroupTemplate.CheckInDatabase();
				if (oMyResult.IsSuccess == false)
				{
					oResult = oResult.Add(new Result(597144289106773, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", new string[] { "CostGroupTemplate" })));
					oResult = oResult.Add(oMyResult);
				}
				else
				{
					if (IsDirty("COSTGROUPKEY") && !CostGroupTemplate.IsEffective && ((IReadOnlyComponent)CostGroupTemplate).IsLoaded)
					{
						oResult = oResult.Add(new Result(ResultData.COMPONENT_NOTEFFECTIVE, ResultSeverity.Error, LoadLocalString("Component_ErrorNotEffective",
							new string[] { "CostGroupTemplate" })));
					}
					else
					{
						CostGroupTemplate = CostGroupTemplate;
					}
				}
			}

			return oResult;
		}
		
		/// <summary>
		/// Gets the value of a field/column.
		/// The column name must be in the table, or the appropriate componentized join columns.
		/// </summary>
		/// <param name="name">
		/// The property to set.
		/// </param>
		/// <returns>
		/// The value.
		/// </returns>

		public override object GetDataValue(string name)
		{
			object oValue = null;
			switch (name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.ADDDTTM;
					break;
				case "COSTGROUPKEY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.COSTGROUPKEY;
					break;
				case "COSTITEMTEMPLATEKEY":
					oValue = _costItemTemplateBaseData.COSTITEMTEMPLATEKEY;
					break;
				case "ITEMNAME":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.ITEMNAME;
					break;
				case "MODBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.MODBY;
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.MODDTTM;
					break;
				case "ORDERNO":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					oValue = _costItemTemplateBaseData.ORDERNO;
					break;
				default:
					oValue = base.GetDataValue(name);
					break;
			}
			return oValue;
		}
		
		/// <summary>
		/// Returns the table name for the specified 'FKeyAsCommonID' value.
		/// </summary>
		/// <param name="sFKCommonID">
		/// FKey ( Either FKeyAsCommonID )
		/// </param>
		/// <returns>
		/// The name of the table in the database.
		/// </returns>
		
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			return null;
		}
		
		/// <summary>
		/// Returns all the relationships as a collection of CRelation objects.
		/// </summary>
		/// <param name="oFKRelationships">
		/// The collection to add new CRelation objects to.
		/// </param>
		/// <returns>
		/// Result.Success if successful, otherwise a result describing any problem.
		/// </returns>
		
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result oResult = Result.Success;
			if (!oFKRelationships.ContainsKey("FK_CSTITMTEMP_CSTGRPTEMP1"))
			{
				CRelation oFKRelationship = new CRelation();
				oFKRelationship.Name = "FK_CSTITMTEMP_CSTGRPTEMP";
				oFKRelationship.FromProdFamAndTable = "AssetManagement.LCA.CostItemTemplate";
				oFKRelationship.FromKey = "COSTGROUPKEY";
				oFKRelationship.ToProdFamAndTable = "AssetManagement.LCA.CostGroupTemplate";
				oFKRelationship.ToKey = "COSTGROUPTEMPLATEKEY";
				oFKRelationship.CommonID = "CostItems";
				oFKRelationships.Add("FK_CSTITMTEMP_CSTGRPTEMP1", oFKRelationship);
			}
			return oResult;
		}
		
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result oResult = Result.Success;
			if (CostItemTemplateBase.m_SchemaTable == null)
			{	
				lock (CostItemTemplateBase.m_SchemaTableSync)
				{
					if (CostItemTemplateBase.m_SchemaTable == null)
					{
						SchemaTable temp = new SchemaTable();
						temp.Name = "CostItemTemplate";
						temp.Owner = "AssetManagement_LCA";
						temp.CommonID = "CostItemTemplate";
						temp.ProductFamily = "AssetManagement.LCA";
						temp.HasNullRec = true;
						temp.Moniker = "Welririx.AssetManagement.LCA.CostItemTemplate";
						temp.TableType = TableType.BASIC;
						SchemaColumn col;

						// Begin Column

						col = new SchemaColumn();
						col.Name = "ADDBY";
						col.CommonID = "AddedBy";
						col.DataType = "V";
						col.ParentObject = temp;
						col.Length = 30;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"";
						col.HasCheckConstraint=false;
						temp.Columns.Add("ADDBY", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "ADDDTTM";
						col.CommonID = "AddedDateTime";
						col.DataType = "T";
						col.ParentObject = temp;
						col.Length = 0;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"GETDATE()";
						col.HasCheckConstraint=false;
						temp.Columns.Add("ADDDTTM", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "COSTGROUPKEY";
						col.CommonID = "CostGroupTemplate";
						col.DataType = "I";
						col.ParentObject = temp;
						col.Length = 0;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"1";
						col.HasCheckConstraint=false;
						col.FKey = "AssetManagement.LCA.CostGroupTemplate";
						col.FKeyAsCommonID = "AssetManagement.LCA.CostGroupTemplate";
						col.FKeyColName = "COSTGROUPTEMPLATEKEY";
						temp.Columns.Add("COSTGROUPKEY", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "COSTITEMTEMPLATEKEY";
						col.CommonID = "CostItemTemplateKey";
						col.DataType = "I";
						col.ParentObject = temp;
						col.Length = 0;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"";
						col.HasCheckConstraint=false;
						col.Key = "PRIMARY";
						col.RefTable = "ZEQ_CostItemTemplate";
						temp.PrimaryKeyColl.Add("COSTITEMTEMPLATEKEY");
						temp.Columns.Add("COSTITEMTEMPLATEKEY", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "ITEMNAME";
						col.CommonID = "ItemName";
						col.DataType = "V";
						col.ParentObject = temp;
						col.Length = 60;
						col.UseSearchOrder = 1;
						col.ShowSearchOrder = 1;
						col.DefaultValue = @"";
						col.HasCheckConstraint=false;
						temp.Columns.Add("ITEMNAME", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "MODBY";
						col.CommonID = "LastModifiedBy";
						col.DataType = "V";
						col.ParentObject = temp;
						col.Length = 30;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"";
						col.HasCheckConstraint=false;
						temp.Columns.Add("MODBY", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "MODDTTM";
						col.CommonID = "LastModifiedDateTime";
						col.DataType = "T";
						col.ParentObject = temp;
						col.Length = 0;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 0;
						col.DefaultValue = @"";
						col.HasCheckConstraint=false;
						temp.Columns.Add("MODDTTM", col);

						// End Column

						// Begin Column

						col = new SchemaColumn();
						col.Name = "ORDERNO";
						col.CommonID = "Order";
						col.DataType = "I";
						col.ParentObject = temp;
						col.Length = 0;
						col.UseSearchOrder = 0;
						col.ShowSearchOrder = 2;
						col.DefaultValue = @"1";
						col.HasCheckConstraint=false;
						temp.Columns.Add("ORDERNO", col);

						// End Column

					CostItemTemplateBase.m_SchemaTable = temp;
					}
				}
			}
			oTable = CostItemTemplateBase.m_SchemaTable;
			return oResult;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result oResult = Result.Success;
			oTable = null;
			oResult = CostItemTemplateBase.GetSchemaTable(out oTable);
			if (oResult.IsSuccess)
			{
				oResult = base.AppendParentClassColumnsToSchema(ref oTable);
			}
			return oResult;
		}
		
		/// <summary>
		/// Sets the value of a field/column.
		/// The column name must be in the table, or the appropriate componentized join columns.
		/// </summary>
		/// <param name="name">
		/// The property to set.
		/// </param>
		/// <param name="value">
		/// The object value to use.
		/// </param>
		/// <returns>
		/// Result.Success if successful, otherwise a result describing any problem.
		/// </returns>

		public override Result SetDataValue(string name, object value)
		{
			Result oResult= Result.Success;
			switch (name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
						if ((string)value != _costItemTemplateBaseData.ADDBY)
						{
							_costItemTemplateBaseData.SetDirty("ADDBY");
							_costItemTemplateBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _costItemTemplateBaseData.ADDBY);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("ADDBY");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
					}
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is DateTime)
					{
						if ((DateTime)value != _costItemTemplateBaseData.ADDDTTM)
						{
							_costItemTemplateBaseData.SetDirty("ADDDTTM");
							_costItemTemplateBaseData.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _costItemTemplateBaseData.ADDDTTM);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
					}
					break;
				case "COSTGROUPKEY":
					// Like FK column other than Key
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is int)
					{
						if ((int)value != _costItemTemplateBaseData.COSTGROUPKEY)
						{
							_costItemTemplateBaseData.SetDirty("COSTGROUPKEY");
							_costItemTemplateBaseData.COSTGROUPKEY = (int)value;
							InternalOnPropertyChanged("COSTGROUPKEY", _costItemTemplateBaseData.COSTGROUPKEY);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("COSTGROUPKEY");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("COSTGROUPKEY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;
				case "COSTITEMTEMPLATEKEY":
					// Key column
					if (value is int)
					{
						if ((int)value != _costItemTemplateBaseData.COSTITEMTEMPLATEKEY)
						{
							_costItemTemplateBaseData.SetDirty("COSTITEMTEMPLATEKEY");
							IsValid=false;
							IsLoaded=false;
							_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("COSTITEMTEMPLATEKEY", _costItemTemplateBaseData.COSTITEMTEMPLATEKEY);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("COSTITEMTEMPLATEKEY");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("COSTITEMTEMPLATEKEY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;
				case "ITEMNAME":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
						if ((string)value != _costItemTemplateBaseData.ITEMNAME)
						{
							_costItemTemplateBaseData.SetDirty("ITEMNAME");
							_costItemTemplateBaseData.ITEMNAME = (string)value;
							InternalOnPropertyChanged("ITEMNAME", _costItemTemplateBaseData.ITEMNAME);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("ITEMNAME");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("ITEMNAME");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
					}
					break;
				case "MODBY":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is string)
					{
						if ((string)value != _costItemTemplateBaseData.MODBY)
						{
							_costItemTemplateBaseData.SetDirty("MODBY");
							_costItemTemplateBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _costItemTemplateBaseData.MODBY);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("MODBY");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
					}
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is DateTime)
					{
						if ((DateTime)value != _costItemTemplateBaseData.MODDTTM)
						{
							_costItemTemplateBaseData.SetDirty("MODDTTM");
							_costItemTemplateBaseData.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _costItemTemplateBaseData.MODDTTM);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("MODDTTM");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
					}
					break;
				case "ORDERNO":
					if (CanAutoLoad(name))
					{
						LoadByKey();
					}
					if (value is int)
					{
						if ((int)value != _costItemTemplateBaseData.ORDERNO)
						{
							_costItemTemplateBaseData.SetDirty("ORDERNO");
							_costItemTemplateBaseData.ORDERNO = (int)value;
							InternalOnPropertyChanged("ORDERNO", _costItemTemplateBaseData.ORDERNO);
						}
						if (Component.IsEmptyValue(value))
						{
							_costItemTemplateBaseData.SetNull("ORDERNO");
						}
						else
						{
							_costItemTemplateBaseData.SetNotNull("ORDERNO");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Warning, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;
				default:
					oResult = base.SetDataValue(name, value);
					break;
			}
			return oResult;
		}
		
		/// <summary>
		/// Sets the default values for the object.
		/// </summary>

		public override void SetDefaultValues()
		{
			_costItemTemplateBaseData.ADDBY = NullDefault.StringDefault;
			_costItemTemplateBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_costItemTemplateBaseData.COSTGROUPKEY = NullDefault.IntDefault;
			_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = NullDefault.IntDefault;
			_costItemTemplateBaseData.ITEMNAME = NullDefault.StringDefault;
			_costItemTemplateBaseData.MODBY = NullDefault.StringDefault;
			_costItemTemplateBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_costItemTemplateBaseData.ORDERNO = 1;
			base.SetDefaultValues();
		}
	}
}
