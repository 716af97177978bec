using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// Business Data Component Base Class containing all code to support an underlying BDC
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Sample Vendor - Sample Product Rev 8.4.0.0", "8.4.0.0")]
	public abstract class CostItemBase : Component, ICostItemBase
	{
		#region Inner Classes
		/// <summary>
		/// Base class that holds data on the underlying component
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Sample Vendor - Sample Product Rev 8.4.0.0", "8.4.0.0")]
		public class CostItemBaseData : ComponentData<CostItemBaseData>
		{
			public string ADDBY;
			public System.DateTime ADDDTTM;
			public int COSTGROUPKEY;
			public int COSTITEMKEY;
			public int COSTITEMTYPE;
			public string MODBY;
			public System.DateTime MODDTTM;
			public string NAME;
			public int ORDERNO;

			public CostItemBaseData() :	base(9) {}
			
			public override int GetColumnIndex(string name)
			{
				int index = -1;
				switch(name.ToUpper())
				{
					// These columns exist in the underlying component
					case "ADDBY": index = 0; break;
					case "ADDDTTM": index = 1; break;
					case "COSTGROUPKEY": index = 2; break;
					case "COSTITEMKEY": index = 3; break;
					case "COSTITEMTYPE": index = 4; break;
					case "MODBY": index = 5; break;
					case "MODDTTM": index = 6; break;
					case "NAME": index = 7; break;
					case "ORDERNO": index = 8; break;
				}
				return index;
			}

			protected override void Copy(CostItemBaseData from, CostItemBaseData to)
			{ 
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.COSTGROUPKEY = from.COSTGROUPKEY;
				to.COSTITEMKEY = from.COSTITEMKEY;
				to.COSTITEMTYPE = from.COSTITEMTYPE;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.NAME = from.NAME;
				to.ORDERNO = from.ORDERNO;
			}
		}
		#endregion Inner Classes
		
		#region Instance Variables
		private static object m_SchemaTableSync = new object();
		protected static SchemaTable m_SchemaTable;
		//Data Object
		private CostItemBaseData _costItemBaseData = new CostItemBaseData();
		#endregion Instance Variables


		public CostItemBase()
		{
			m_sTableName = "CostItem";

			KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMKEY" ));

			ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPKEY" , "CostGroup" ));

			SetDefaultValues();
		}

		public CostItemBase( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
			m_sTableName = "CostItem";

			KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMKEY" ));

			ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPKEY" , "CostGroup" ));

			SetDefaultValues();
		}


	
		/// <summary>
		/// FK to CostGroup to CostItem.
		/// </summary>
		public virtual ICostGroup CostGroup
		{
			get 
			{
				if (CanAutoLoad("COSTGROUPKEY"))
					LoadByKey();
				Result aResult = null;
				IComponent oIChild = null;
				if(_costItemBaseData.COSTGROUPKEY == NullDefault.IntDefault )
				{
					_costItemBaseData.COSTGROUPKEY = 1 ;
					_costItemBaseData.SetNotNull("COSTGROUPKEY");
				}
				aResult = GetChild("Welririx.AssetManagement.LCA.CostGroup", "CostGroup", ref oIChild, true );
				if(aResult[0].Code == (long)ResultCode.CreateNewComponent )
				{
					((ICostGroupBase)oIChild).CostGroupKey = _costItemBaseData.COSTGROUPKEY;
				}
				else if(oIChild != null)
				{
					_costItemBaseData.COSTGROUPKEY = ((ICostGroupBase)oIChild).CostGroupKey;
					InternalOnPropertyChanged("COSTGROUPKEY", _costItemBaseData.COSTGROUPKEY);
				}
				return (ICostGroup)oIChild;
			}
			set
			{
				if (CanAutoLoad("COSTGROUPKEY"))
					LoadByKey();

				bool changed = false;

				if ((value == null && _costItemBaseData.COSTGROUPKEY != NullDefault.IntDefault) || (value != null && _costItemBaseData.COSTGROUPKEY != ((ICostGroupBase)value).CostGroupKey))
				{
					_costItemBaseData.SetDirty("COSTGROUPKEY");
					changed = true;
				}
                
				if(value == null || ((ICostGroupBase)value).CostGroupKey == 0) 
				{
					RemoveChild("Welririx.AssetManagement.LCA.CostGroup", "CostGroup");
					_costItemBaseData.COSTGROUPKEY = 1;
				}
				else 
				{
					SetChild("Welririx.AssetManagement.LCA.CostGroup", "CostGroup", value as IComponent);
					_costItemBaseData.COSTGROUPKEY = ((ICostGroupBase)value).CostGroupKey;
				}
				_costItemBaseData.SetNotNull("COSTGROUPKEY");

				if (changed)
				{
					InternalOnPropertyChanged("COSTGROUPKEY", _costItemBaseData.COSTGROUPKEY);
				}
	    }
		}


		public virtual int CostItemKey
		{
			get { return _costItemBaseData.COSTITEMKEY; }

			set
			{
				bool changed = false;
				bool revalidate = false;
				
				if (this._costItemBaseData.COSTITEMKEY != value)
				{
					_costItemBaseData.SetDirty("COSTITEMKEY");
					revalidate = true;
					IsValid = false;
					IsLoaded = false;
					changed = true;
				}
				
				if (Component.IsEmptyValue(value))
				{
					_costItemBaseData.SetNull("COSTITEMKEY");
					_costItemBaseData.COSTITEMKEY = NullDefault.IntDefault;;
				}
				else
				{
					_costItemBaseData.SetNotNull("COSTITEMKEY");
					_costItemBaseData.COSTITEMKEY = value;
				}
						
				if(changed)
					NotifyParent();

				if (revalidate)
				{
					InternalOnPropertyChanged("COSTITEMKEY", _costItemBaseData.COSTITEMKEY);
				}
			}
		}


		public virtual CostItemType CostItemType
		{
			get 
			{
			  if (CanAutoLoad("COSTITEMTYPE")) 
				  LoadByKey();
			  return (CostItemType)_costItemBaseData.COSTITEMTYPE;
			}
			set
			{
				bool changed = false;
				if (CanAutoLoad("COSTITEMTYPE")) 
					LoadByKey();
				if (this._costItemBaseData.COSTITEMTYPE != (int)value )
				{
					_costItemBaseData.SetDirty("COSTITEMTYPE");
					changed = true;
				}
				if (value == CostItemType.None)
				{
					_costItemBaseData.SetNull("COSTITEMTYPE");
					_costItemBaseData.COSTITEMTYPE = NullDefault.IntDefault;;
				}
				else
				{
					_costItemBaseData.SetNotNull("COSTITEMTYPE");
					_costItemBaseData.COSTITEMTYPE = (int)value;
				}

				if (changed)
				{
					InternalOnPropertyChanged("COSTITEMTYPE", _costItemBaseData.COSTITEMTYPE);
				}
				
			}
		}


		public virtual string Name
		{
			get 
			{
			  if (CanAutoLoad("NAME")) 
				  LoadByKey();
			  return _costItemBaseData.NAME;
			}
			set
			{
				if (CanAutoLoad("NAME")) 
					LoadByKey();
				bool changed = false;
				if (this._costItemBaseData.NAME != value )
				{
					_costItemBaseData.SetDirty("NAME");
					changed = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_costItemBaseData.SetNull("NAME");
					_costItemBaseData.NAME = NullDefault.StringDefault;
				}
				else
				{
					_costItemBaseData.SetNotNull("NAME");
					_costItemBaseData.NAME = value;
				}

				if (changed)
				{
					InternalOnPropertyChanged("NAME", _costItemBaseData.NAME);
				}
				
			}
		}


		public virtual int Order
		{
			get 
			{
			  if (CanAutoLoad("ORDERNO")) 
				  LoadByKey();
			  return _costItemBaseData.ORDERNO;
			}
			set
			{
				if (CanAutoLoad("ORDERNO")) 
					LoadByKey();
				bool changed = false;
				if (this._costItemBaseData.ORDERNO != value )
				{
					_costItemBaseData.SetDirty("ORDERNO");
					changed = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_costItemBaseData.SetNull("ORDERNO");
					_costItemBaseData.ORDERNO = NullDefault.IntDefault;;
				}
				else
				{
					_costItemBaseData.SetNotNull("ORDERNO");
					_costItemBaseData.ORDERNO = value;
				}

				if (changed)
				{
					InternalOnPropertyChanged("ORDERNO", _costItemBaseData.ORDERNO);
				}
				
			}
		}


		/// <summary>
		/// FK to YearlyCosts.
		/// </summary>
		public virtual ICostYearItemCollection YearlyCosts
		{
			get
			{
				IComponent oIChild;
				Result aResult = GetChild("Welririx.AssetManagement.LCA.CostYearItemCollection", "YearlyCosts", out oIChild );
				if(aResult[0].Code == (long)ResultCode.CreateNewComponent )
				{
					((ICostYearItemCollectionBase)oIChild).CostItem = this._costItemBaseData.COSTITEMKEY;
				}
				return (ICostYearItemCollection)oIChild;
			}
		}
		#region Component Framework
		public override string SystemLicense
		{
			get 
			{
				return "Asset Life Cycle Analysis";
			}
		}
		
		/// <summary>
		/// Reference to properties used by underling component. Note this object
		/// is being used by all underlying components in this object hierachy for 
		/// retrieval and update of data, therefore all histories are synchronized
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Hidden)]
		public override IComponentData UnderlyingDataStore 
		{
			get 
			{
				return _costItemBaseData;
			}
		}

		/// <summary>
		/// Updates Require Column values
		/// </summary>
		/// <returns>Result</returns>
		protected override Result CheckAllRequired()
		{    
			Result iResult = Result.Success;
			Result subResult = Result.Success;
			
			// check self
			iResult = base.CheckAllRequired();

			// check required columns
			if (IsNull("NAME"))
			  iResult = iResult.Add(new Result(597141071209832L, Welririx.Core.ResultSeverity.ValidationError, base.LoadLocalString("Component_ErrorRequired", new string[] {"Name", "CostItem"})));
			return iResult;
		}

		/// <summary>
		/// Updates Child Requirement values to ensure that it refers to valid records
		/// </summary>
		/// <returns>Result</returns>
		protected override Result CheckChildrenInDatabase()
		{
			Result aResult = Result.Success;
			Result subResult = Result.Success;
			
			// check self
			aResult = base.CheckChildrenInDatabase();

			// check child constraints
			if(CostGroup != null)
			{
				subResult = ((IComponent)CostGroup).CheckInDatabase();	
				if( !subResult.IsSuccess )
				{
					aResult = aResult.Add(new Result(597141071209833L, Welririx.Core.ResultSeverity.ValidationError, base.LoadLocalString("Component_ErrorInvalidRecord", new string[] {"CostGroup"})));
					aResult = aResult.Add(subResult);
				}
				else 
					if( this.IsDirty("COSTGROUPKEY") && ( !((IComponent)CostGroup).IsEffective ) && (((IReadOnlyComponent)CostGroup).IsLoaded) )
					{
						aResult = aResult.Add(new Result(ResultData.COMPONENT_NOTEFFECTIVE, Welririx.Core.ResultSeverity.ValidationError, base.LoadLocalString("Component_ErrorNotEffective", new string[] {"CostGroup"})));
					}
					else
						CostGroup = CostGroup;
			}

			return aResult;
		}

		/// <summary>
		/// Returns data value for database operation 
		/// </summary>
		/// <param name="name">Name of the data column name on table</param>
		/// <returns>Object associated with the column</returns>
		public override object GetDataValue(string name)
		{
			object m_Result = null;
			switch(name.ToUpper())
			{
				case "ADDBY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.ADDDTTM;
					break;
				case "COSTGROUPKEY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.COSTGROUPKEY;
					break;
				case "COSTITEMKEY":
					m_Result = _costItemBaseData.COSTITEMKEY;
					break;
				case "COSTITEMTYPE":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.COSTITEMTYPE;
					break;
				case "MODBY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.MODBY;
					break;
				case "MODDTTM":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.MODDTTM;
					break;
				case "NAME":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.NAME;
					break;
				case "ORDERNO":
					if (CanAutoLoad(name)) 
						LoadByKey();
					m_Result = _costItemBaseData.ORDERNO;
					break;
				default:
					m_Result = base.GetDataValue(name);
                    break;
			}
			return m_Result;
		}

		/// <summary>
		/// Adds all related foreign keys for this class into passed pool reference
		/// </summary>
		/// <param name="oFKRelationships">The relation pool for referential integrity checks</param>
		/// <returns>Result</returns>
		public new static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result aResult = Result.Success;
			if(!oFKRelationships.ContainsKey("FK_CSTGRP_CSTITM1"))
			{
				CRelation anRelation = new CRelation();
				anRelation.Name = "FK_CSTGRP_CSTITM";
				anRelation.FromProdFamAndTable = "AssetManagement.LCA.CostItem";
				anRelation.FromKey = "COSTGROUPKEY";
				anRelation.ToProdFamAndTable = "AssetManagement.LCA.CostGroup";
				anRelation.ToKey = "COSTGROUPKEY";
				anRelation.CommonID = "CostItems" ;
				oFKRelationships.Add("FK_CSTGRP_CSTITM1", anRelation);
			}
			return aResult;
		}

		/// <summary>
		/// Gets Common Data Dictionary Schema for this component
		/// </summary>
		/// <param name="oTable">Out parameter for schema table</param>
		/// <returns>Result</returns>
		public new static Result GetSchemaTable( out SchemaTable oTable )
		{
			Result aResult = Result.Success;
			if(m_SchemaTable == null)
			{
				lock( m_SchemaTableSync )
				{
					if(m_SchemaTable == null)
					{
						oTable = new SchemaTable();
						oTable.Name = "CostItem";
						oTable.Owner = "AssetManagement_LCA";
						oTable.CommonID = "CostItem";
						oTable.ProductFamily = "AssetManagement.LCA";
						oTable.HasNullRec = true;
						oTable.Moniker ="Welririx.AssetManagement.LCA.CostItem";
						oTable.TableType = TableType.INFOBLOCK;
						SchemaColumn oADDBY = new SchemaColumn();
						oADDBY.Name = "ADDBY";
						oADDBY.CommonID = "AddedBy";
						oADDBY.DataType = "V";
						oADDBY.ParentObject = oTable;
						oADDBY.Length = 30;
						oADDBY.UseSearchOrder = 0;
						oADDBY.ShowSearchOrder = 0;
						oADDBY.DefaultValue = "";
						oADDBY.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY", oADDBY);
						SchemaColumn oADDDTTM = new SchemaColumn();
						oADDDTTM.Name = "ADDDTTM";
						oADDDTTM.CommonID = "AddedDateTime";
						oADDDTTM.DataType = "T";
						oADDDTTM.ParentObject = oTable;
						oADDDTTM.Length = 0;
						oADDDTTM.UseSearchOrder = 0;
						oADDDTTM.ShowSearchOrder = 0;
						oADDDTTM.DefaultValue = "GETDATE()";
						oADDDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM", oADDDTTM);
						SchemaColumn oCOSTGROUPKEY = new SchemaColumn();
						oCOSTGROUPKEY.Name = "COSTGROUPKEY";
						oCOSTGROUPKEY.CommonID = "CostGroup";
						oCOSTGROUPKEY.DataType = "I";
						oCOSTGROUPKEY.ParentObject = oTable;
						oCOSTGROUPKEY.Length = 0;
						oCOSTGROUPKEY.UseSearchOrder = 0;
						oCOSTGROUPKEY.ShowSearchOrder = 0;
						oCOSTGROUPKEY.DefaultValue = "1";
						oCOSTGROUPKEY.HasCheckConstraint = false;
						oCOSTGROUPKEY.FKey = "AssetManagement.LCA.CostGroup";
						oCOSTGROUPKEY.FKeyAsCommonID = "AssetManagement.LCA.CostGroup";
						oCOSTGROUPKEY.FKeyColName= "COSTGROUPKEY";
						oTable.Columns.Add("COSTGROUPKEY", oCOSTGROUPKEY);
						SchemaColumn oCOSTITEMKEY = new SchemaColumn();
						oCOSTITEMKEY.Name = "COSTITEMKEY";
						oCOSTITEMKEY.CommonID = "CostItemKey";
						oCOSTITEMKEY.DataType = "I";
						oCOSTITEMKEY.ParentObject = oTable;
						oCOSTITEMKEY.Length = 0;
						oCOSTITEMKEY.UseSearchOrder = 0;
						oCOSTITEMKEY.ShowSearchOrder = 0;
						oCOSTITEMKEY.DefaultValue = "";
						oCOSTITEMKEY.HasCheckConstraint = false;
						oCOSTITEMKEY.Key = "PRIMARY";
						oCOSTITEMKEY.RefTable = "ZEQ_CostItem";
						oTable.PrimaryKeyColl.Add("COSTITEMKEY");
						oTable.Columns.Add("COSTITEMKEY", oCOSTITEMKEY);
						SchemaColumn oCOSTITEMTYPE = new SchemaColumn();
						oCOSTITEMTYPE.Name = "COSTITEMTYPE";
						oCOSTITEMTYPE.CommonID = "CostItemType";
						oCOSTITEMTYPE.DataType = "I";
						oCOSTITEMTYPE.ParentObject = oTable;
						oCOSTITEMTYPE.Length = 0;
						oCOSTITEMTYPE.UseSearchOrder = 0;
						oCOSTITEMTYPE.ShowSearchOrder = 0;
						oCOSTITEMTYPE.DefaultValue = "";
						oCOSTITEMTYPE.HasCheckConstraint = true;
						oTable.Columns.Add("COSTITEMTYPE", oCOSTITEMTYPE);
						SchemaColumn oMODBY = new SchemaColumn();
						oMODBY.Name = "MODBY";
						oMODBY.CommonID = "LastModifiedBy";
						oMODBY.DataType = "V";
						oMODBY.ParentObject = oTable;
						oMODBY.Length = 30;
						oMODBY.UseSearchOrder = 0;
						oMODBY.ShowSearchOrder = 0;
						oMODBY.DefaultValue = "";
						oMODBY.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY", oMODBY);
						SchemaColumn oMODDTTM = new SchemaColumn();
						oMODDTTM.Name = "MODDTTM";
						oMODDTTM.CommonID = "LastModifiedDateTime";
						oMODDTTM.DataType = "T";
						oMODDTTM.ParentObject = oTable;
						oMODDTTM.Length = 0;
						oMODDTTM.UseSearchOrder = 0;
						oMODDTTM.ShowSearchOrder = 0;
						oMODDTTM.DefaultValue = "";
						oMODDTTM.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM", oMODDTTM);
						SchemaColumn oNAME = new SchemaColumn();
						oNAME.Name = "NAME";
						oNAME.CommonID = "Name";
						oNAME.DataType = "V";
						oNAME.ParentObject = oTable;
						oNAME.Length = 60;
						oNAME.UseSearchOrder = 1;
						oNAME.ShowSearchOrder = 1;
						oNAME.DefaultValue = "";
						oNAME.HasCheckConstraint = false;
						oTable.Columns.Add("NAME", oNAME);
						SchemaColumn oORDERNO = new SchemaColumn();
						oORDERNO.Name = "ORDERNO";
						oORDERNO.CommonID = "Order";
						oORDERNO.DataType = "I";
						oORDERNO.ParentObject = oTable;
						oORDERNO.Length = 0;
						oORDERNO.UseSearchOrder = 0;
						oORDERNO.ShowSearchOrder = 0;
						oORDERNO.DefaultValue = "";
						oORDERNO.HasCheckConstraint = false;
						oTable.Columns.Add("ORDERNO", oORDERNO);
						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return aResult;
		}


		/// <summary>
		/// Returns a tablename given a collection name (Component Common ID).
		/// This function is used for building relations
		/// </summary>
		/// <param name="sFKCommonID">Name of the collection within the business data component</param>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			if(sFKCommonID.CompareTo("YearlyCosts") == 0)
				return "AssetManagement.LCA.CostYearItem";

			return null;
		}
		/// <summary>
		/// Gets Common Data Dictionary Schema for this component
		/// </summary>
		/// <param name="oTable">Out parameter for schema table</param>
		/// <returns>Result</returns>
		protected override Result GetTheSchemaTable( out SchemaTable oTable )
		{
			Result aResult = Result.Success;
			oTable = null;
			aResult = GetSchemaTable(out oTable);
			if(aResult.IsSuccess)
			{
				aResult = AppendParentClassColumnsToSchema(ref oTable);
			}
			return aResult;
		}

		/// <summary>
		/// Passes internal value of passed in value to internal data object for database storage
		/// </summary>
		/// <param name="name">The common ID of the column</param>
		/// <param name="value">value to be stored, this value will be converted to an internal data type</param>
		/// <returns>Result</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result oResult = Result.Success;
			string sName = name.ToUpper();
			switch(sName)
			{
				case "ADDBY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is string)
					{
						if((string)value != this._costItemBaseData.ADDBY)
						{
							_costItemBaseData.SetDirty("ADDBY");
							_costItemBaseData.ADDBY = (string)value;
							InternalOnPropertyChanged("ADDBY", _costItemBaseData.ADDBY);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("ADDBY");
						}
						else
						{
							_costItemBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
					}
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is System.DateTime)
					{
						if((System.DateTime)value != this._costItemBaseData.ADDDTTM)
						{
							_costItemBaseData.SetDirty("ADDDTTM");
							_costItemBaseData.ADDDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", _costItemBaseData.ADDDTTM);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_costItemBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.DateTime", Convert.ToString(value)}));
					}
					break;
				case "COSTGROUPKEY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is int)
					{
						if((int)value != this._costItemBaseData.COSTGROUPKEY)
						{
							_costItemBaseData.SetDirty("COSTGROUPKEY");
							_costItemBaseData.COSTGROUPKEY = (int)value;
							InternalOnPropertyChanged("COSTGROUPKEY", _costItemBaseData.COSTGROUPKEY);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("COSTGROUPKEY");
						}
						else
						{
							_costItemBaseData.SetNotNull("COSTGROUPKEY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.Int32", Convert.ToString(value)}));
					}
					break;
				case "COSTITEMKEY":
					if(value is int)
					{
						if((int)value != this._costItemBaseData.COSTITEMKEY)
						{
							_costItemBaseData.SetDirty("COSTITEMKEY");
							IsValid = false;
							IsLoaded = false;
							_costItemBaseData.COSTITEMKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged("COSTITEMKEY", _costItemBaseData.COSTITEMKEY);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("COSTITEMKEY");
						}
						else
						{
							_costItemBaseData.SetNotNull("COSTITEMKEY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.Int32", Convert.ToString(value)}));
					}
					break;
				case "COSTITEMTYPE":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if (value is CostItemType)
						SetProperty("CostItemType", value);
					else if(value is int)
					{
						if((int)value != this._costItemBaseData.COSTITEMTYPE)
						{
							_costItemBaseData.SetDirty("COSTITEMTYPE");
							_costItemBaseData.COSTITEMTYPE = (int)value;
							InternalOnPropertyChanged("COSTITEMTYPE", _costItemBaseData.COSTITEMTYPE);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("COSTITEMTYPE");
						}
						else
						{
							_costItemBaseData.SetNotNull("COSTITEMTYPE");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.Int32", Convert.ToString(value)}));
					}
					break;
				case "MODBY":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is string)
					{
						if((string)value != this._costItemBaseData.MODBY)
						{
							_costItemBaseData.SetDirty("MODBY");
							_costItemBaseData.MODBY = (string)value;
							InternalOnPropertyChanged("MODBY", _costItemBaseData.MODBY);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("MODBY");
						}
						else
						{
							_costItemBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
					}
					break;
				case "MODDTTM":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is System.DateTime)
					{
						if((System.DateTime)value != this._costItemBaseData.MODDTTM)
						{
							_costItemBaseData.SetDirty("MODDTTM");
							_costItemBaseData.MODDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("MODDTTM", _costItemBaseData.MODDTTM);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("MODDTTM");
						}
						else
						{
							_costItemBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.DateTime", Convert.ToString(value)}));
					}
					break;
				case "NAME":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is string)
					{
						if((string)value != this._costItemBaseData.NAME)
						{
							_costItemBaseData.SetDirty("NAME");
							_costItemBaseData.NAME = (string)value;
							InternalOnPropertyChanged("NAME", _costItemBaseData.NAME);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("NAME");
						}
						else
						{
							_costItemBaseData.SetNotNull("NAME");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
					}
					break;
				case "ORDERNO":
					if (CanAutoLoad(name)) 
						LoadByKey();
					if(value is int)
					{
						if((int)value != this._costItemBaseData.ORDERNO)
						{
							_costItemBaseData.SetDirty("ORDERNO");
							_costItemBaseData.ORDERNO = (int)value;
							InternalOnPropertyChanged("ORDERNO", _costItemBaseData.ORDERNO);
						}
						if(Component.IsEmptyValue(value))
						{
							_costItemBaseData.SetNull("ORDERNO");
						}
						else
						{
							_costItemBaseData.SetNotNull("ORDERNO");
						}
					}
					else
					{
						oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, Welririx.Core.ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.Int32", Convert.ToString(value)}));
					}
					break;
				default:
					oResult = base.SetDataValue(name, value);
                    break;
			}
			return oResult;
		}
        
		/// <summary>
		/// Instantiate all columns with their default values
		/// </summary>
		public override void SetDefaultValues()
		{
			_costItemBaseData.ADDBY = NullDefault.StringDefault;
			_costItemBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_costItemBaseData.COSTGROUPKEY = NullDefault.IntDefault;
			_costItemBaseData.COSTITEMKEY = NullDefault.IntDefault;
			_costItemBaseData.COSTITEMTYPE = NullDefault.IntDefault;
			_costItemBaseData.MODBY = NullDefault.StringDefault;
			_costItemBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_costItemBaseData.NAME = NullDefault.StringDefault;
			_costItemBaseData.ORDERNO = NullDefault.IntDefault;
			base.SetDefaultValues();
		}
		#endregion Component Framework

	}

}
