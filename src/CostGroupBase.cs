using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Welririx.AssetManagement.LCA
{
	[GeneratedCode("Example Code Generator Rev 8.4.0.0", "8.4.0.0")]
	public abstract class CostGroupBase : Welririx.Core.Business.Component, ICostGroupBase
	{
		#region Declarations

		[GeneratedCode("Example Code Generator Rev 8.4.0.0", "8.4.0.0")]
		public new class CostGroupBaseData :  ComponentData<CostGroupBaseData>
		{
			public CostGroupBaseData() : base(9){}
			public string ADDBY;
			public DateTime ADDDTTM;
			public int COSTGROUPKEY;
			public string DESCRIPTION;
			public string GROUPNAME;
			public string MODBY;
			public DateTime MODDTTM;
			public int ORDERNO;
			public int SCENARIOKEY;

			public override int GetColumnIndex(string name)
			{
				int iReturn = -1;
				switch (name.ToUpper())
				{
					case "ADDBY":
						iReturn = 0;
						break;
					case "ADDDTTM":
						iReturn = 1;
						break;
					case "COSTGROUPKEY":
						iReturn = 2;
						break;
					case "DESCRIPTION":
						iReturn = 3;
						break;
					case "GROUPNAME":
						iReturn = 4;
						break;
					case "MODBY":
						iReturn = 5;
						break;
					case "MODDTTM":
						iReturn = 6;
						break;
					case "ORDERNO":
						iReturn = 7;
						break;
					case "SCENARIOKEY":
						iReturn = 8;
						break;
					default:
						return iReturn;
				}
				return iReturn;
			}

			protected override void Copy(CostGroupBaseData from, CostGroupBaseData to)
			{
				to.ADDBY    =    from.ADDBY;
				to.ADDDTTM    =    from.ADDDTTM;
				to.COSTGROUPKEY    =    from.COSTGROUPKEY;
				to.DESCRIPTION    =    from.DESCRIPTION;
				to.GROUPNAME    =    from.GROUPNAME;
				to.MODBY    =    from.MODBY;
				to.MODDTTM    =    from.MODDTTM;
				to.ORDERNO    =    from.ORDERNO;
				to.SCENARIOKEY    =    from.SCENARIOKEY;
			}
		}

		private CostGroupBaseData _costGroupBaseData = new CostGroupBaseData();
		protected static SchemaTable m_SchemaTable;
		private static object m_SchemaTableSync = new object();
		#endregion
		
		#region Constructors
		public CostGroupBase(): base()
		{
			m_sTableName = "CostGroup";
   
			KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPKEY"));
			ParentLinkages.Add(new DBParentLinkage("SCENARIOKEY", "SCENARIOKEY", "Scenario"));

			SetDefaultValues();
		}
		public CostGroupBase(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			m_sTableName = "CostGroup";
   
			KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPKEY"));
			ParentLinkages.Add(new DBParentLinkage("SCENARIOKEY", "SCENARIOKEY", "Scenario"));

			SetDefaultValues();
		}
	#endregion

		#region "Public property and access methods."

		public virtual int CostGroupKey
		{
			get
			{
				return _costGroupBaseData.COSTGROUPKEY;
			}
			set
			{
				bool bChanged = false;
				bool raisedOnPropertyChanged = false;
				if (_costGroupBaseData.COSTGROUPKEY != value)
				{
					_costGroupBaseData.SetDirty("COSTGROUPKEY");
					raisedOnPropertyChanged = true;

					IsValid = false;
					IsLoaded = false;

					bChanged = true;
				}

				if(IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("COSTGROUPKEY");
					_costGroupBaseData.COSTGROUPKEY = NullDefault.IntDefault;
				}
				else
				{
					_costGroupBaseData.SetNotNull("COSTGROUPKEY");
					_costGroupBaseData.COSTGROUPKEY = value;
				}


				if(bChanged)
					NotifyParent();
				if (raisedOnPropertyChanged)
					InternalOnPropertyChanged("COSTGROUPKEY", _costGroupBaseData.COSTGROUPKEY);
			}
		}
		
		virtual public ICostItemCollection CostItems
		{
			get
			{
				IComponent child;
				Result result = GetChild("Welririx.AssetManagement.LCA.CostItemCollection", "CostItems", out child);

				if (result[0].Code == (long)ResultCode.CreateNewComponent) //is new
				{
					((ICostItemCollectionBase)child).CostGroup = _costGroupBaseData.COSTGROUPKEY;
				}
				return (ICostItemCollection)child;
			}
		}
		

		public virtual String Description
		{
			get
			{
				if (CanAutoLoad("DESCRIPTION")) 
				{
					LoadByKey();
				}
				return _costGroupBaseData.DESCRIPTION;
			}
			set
			{
				if (CanAutoLoad("DESCRIPTION")) 
				{
					LoadByKey();
				}
				bool raisedOnPropertyChanged = false;
				if (_costGroupBaseData.DESCRIPTION != value)
				{
					_costGroupBaseData.SetDirty("DESCRIPTION");
					raisedOnPropertyChanged = true;
				}

				if(IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("DESCRIPTION");
					_costGroupBaseData.DESCRIPTION = NullDefault.StringDefault;
				}
				else
				{
					_costGroupBaseData.SetNotNull("DESCRIPTION");
					_costGroupBaseData.DESCRIPTION = value;
				}

				if (raisedOnPropertyChanged)
					InternalOnPropertyChanged("DESCRIPTION", _costGroupBaseData.DESCRIPTION);
			}
		}
		
	
		public virtual String GroupName
		{
			get
			{
				if (CanAutoLoad("GROUPNAME")) 
				{
					LoadByKey();
				}
				return _costGroupBaseData.GROUPNAME;
			}
			set
			{
				if (CanAutoLoad("GROUPNAME")) 
				{
					LoadByKey();
				}
				bool raisedOnPropertyChanged = false;
				if (_costGroupBaseData.GROUPNAME != value)
				{
					_costGroupBaseData.SetDirty("GROUPNAME");
					raisedOnPropertyChanged = true;
				}

				if(IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("GROUPNAME");
					_costGroupBaseData.GROUPNAME = NullDefault.StringDefault;
				}
				else
				{
					_costGroupBaseData.SetNotNull("GROUPNAME");
					_costGroupBaseData.GROUPNAME = value;
				}

				if (raisedOnPropertyChanged)
					InternalOnPropertyChanged("GROUPNAME", _costGroupBaseData.GROUPNAME);
			}
		}
		
	
		public virtual int Order
		{
			get
			{
				if (CanAutoLoad("ORDERNO")) 
				{
					LoadByKey();
				}
				return _costGroupBaseData.ORDERNO;
			}
			set
			{
				if (CanAutoLoad("ORDERNO")) 
				{
					LoadByKey();
				}
				bool raisedOnPropertyChanged = false;
				if (_costGroupBaseData.ORDERNO != value)
				{
					_costGroupBaseData.SetDirty("ORDERNO");
					raisedOnPropertyChanged = true;
				}

				if(IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("ORDERNO");
					_costGroupBaseData.ORDERNO = NullDefault.IntDefault;
				}
				else
				{
					_costGroupBaseData.SetNotNull("ORDERNO");
					_costGroupBaseData.ORDERNO = value;
				}

				if (raisedOnPropertyChanged)
					InternalOnPropertyChanged("ORDERNO", _costGroupBaseData.ORDERNO);
			}
		}
		

		virtual public IScenario Scenario
		{
			get 
			{
				if (CanAutoLoad("SCENARIOKEY")) 
				{
					LoadByKey();
				}
				Result result = null;
				IComponent child = null;
				if(_costGroupBaseData.SCENARIOKEY == NullDefault.IntDefault)
				{
					_costGroupBaseData.SCENARIOKEY = 1;
					_costGroupBaseData.SetNotNull("SCENARIOKEY");
				}
					result = GetChild("Welririx.AssetManagement.LCA.Scenario", "Scenario", ref child, true);
					if (result[0].Code == (long)ResultCode.CreateNewComponent) //is new
					{
						((IScenarioBase)child).ScenarioKey = _costGroupBaseData.SCENARIOKEY;
					}
					else
					{
						if(child != null)
						{
							_costGroupBaseData.SCENARIOKEY = ((IScenarioBase)child).ScenarioKey;
							InternalOnPropertyChanged("SCENARIOKEY", _costGroupBaseData.SCENARIOKEY);
						}
					}
				return (IScenario)child;
			}
			set 
			{
				if (CanAutoLoad("SCENARIOKEY")) 
				{
					LoadByKey();
				}
				bool raisedOnPropertyChanged = false;
				if ((value == null && _costGroupBaseData.SCENARIOKEY != NullDefault.IntDefault) || (value != null && _costGroupBaseData.SCENARIOKEY != ((IScenarioBase)value).ScenarioKey))
				{
					_costGroupBaseData.SetDirty("SCENARIOKEY");
					raisedOnPropertyChanged = true;
				}
				if(value == null || ((IScenarioBase)value).ScenarioKey == 0)
				{
					RemoveChild("Welririx.AssetManagement.LCA.Scenario", "Scenario");
					_costGroupBaseData.SCENARIOKEY = 1;
				}
				else
				{
					SetChild("Welririx.AssetManagement.LCA.Scenario", "Scenario", (IComponent)value);
					_costGroupBaseData.SCENARIOKEY = ((IScenarioBase)value).ScenarioKey;
				}
				_costGroupBaseData.SetNotNull("SCENARIOKEY");
				if (raisedOnPropertyChanged)
					InternalOnPropertyChanged("SCENARIOKEY", _costGroupBaseData.SCENARIOKEY);
			}
		}

		#endregion

		#region "System Component Access Methods"
		public override string SystemLicense
		{
			get
			{
				return "Asset Life Cycle Analysis";
			}
		}
		[ClientVisibility(ClientVisibility.VisibilityLevel.Invisible)]
    public override IComponentData UnderlyingDataStore {get {return _costGroupBaseData;}}

		#endregion

		#region "Overridden methods"

		/// <summary>
		/// Ensures all of the required fields are provided
		/// </summary>
		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;
			Result ansiSQLResult = Result.Success;

			result = base.CheckAllRequired();

			if (IsNull("GROUPNAME"))
			{
				result = result.Add(
					new Result(
						ResultData.COMPONENT_DATAREQUIRED,
						ResultSeverity.Error,
						LoadLocalString(
							Resources.Resource.Component_ErrorRequired,
							"GroupName",
							"CostGroup"
						)
					)
				);
			}
			return result;
		}

		/// <summary>
		/// Check whether all of the children and links objects are in db
		/// </summary>
		protected override Result CheckChildrenInDatabase()
		{
			Result result = Result.Success;
			Result childResult = Result.Success;
			result = base.CheckChildrenInDatabase();

			if(Scenario != null)
			{
				childResult = ((IComponent)Scenario).CheckInDatabase();
				if (!childResult.IsSuccess)
				{
					result = result.Add(new Result(ResultData.COMPONENT_INVALIDDATA, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidRecord, "Scenario")));
					result = result.Add(childResult);
				}
				else if (IsDirty("SCENARIOKEY") && ((IScenario)Scenario).IsEffective == false && ((IReadOnlyComponent)Scenario).IsLoaded == true) 
				{
      				result = result.Add(new Result(ResultData.COMPONENT_NOTEFFECTIVE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorNotEffective, "Scenario"))); //calls the child's IsEffective method
				} 
				else
				{
					Scenario = Scenario;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns an object corresponding to the requested data field.  Some fields will be
		/// deprecated or obsolete, while others may have been added.
		/// </summary>
		/// <param name="name">Data name</param>
		/// <returns>An object of a type represeting the data type</returns>
		public override object GetDataValue(string name)
		{
			object oValue = null;
			switch(name.ToUpper())
			{	
				case "ADDBY":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.ADDBY;
          break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.ADDDTTM;
          break;
				case "COSTGROUPKEY":
          oValue = _costGroupBaseData.COSTGROUPKEY;
          break;
				case "DESCRIPTION":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.DESCRIPTION;
          break;
				case "GROUPNAME":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.GROUPNAME;
          break;
				case "MODBY":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.MODBY;
          break;
				case "MODDTTM":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.MODDTTM;
          break;
				case "ORDERNO":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.ORDERNO;
          break;
				case "SCENARIOKEY":
					if (CanAutoLoad(name))
						LoadByKey();

          oValue = _costGroupBaseData.SCENARIOKEY;
          break;
				default:
					oValue = base.GetDataValue(name);
				break;
			}
			return oValue;
		}

		/// <summary>
		/// This function is designed to return the Foreign Key Relationships which define a CostGroup
		/// </summary>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result result = Result.Success;

			if(!oFKRelationships.ContainsKey("FK_SCENARIO_CSTGRP1"))
			{
				CRelation oRel = new CRelation();
				oRel.Name = "FK_SCENARIO_CSTGRP";
				oRel.FromProdFamAndTable = "AssetManagement.LCA.CostGroup" ;
				oRel.FromKey =  "SCENARIOKEY";
				oRel.ToProdFamAndTable = "AssetManagement.LCA.Scenario";
				oRel.ToKey =  "SCENARIOKEY";
				oRel.CommonID = "CostGroups";
				oFKRelationships.Add("FK_SCENARIO_CSTGRP1", oRel);
			}

			return result;
		}


		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;

			if (m_SchemaTable == null)
			{
				lock(m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						oTable = new SchemaTable();
            oTable.Name = "CostGroup";
            oTable.Owner = "AssetManagement_LCA";
            oTable.CommonID = "CostGroup";
            oTable.ProductFamily = "AssetManagement.LCA";
            oTable.HasNullRec = true;
            oTable.Moniker = "Welririx.AssetManagement.LCA.CostGroup";
            oTable.TableType = TableType.Owned;
						SchemaColumn oAddBy = new SchemaColumn();
						oAddBy.Name = "ADDBY";
						oAddBy.CommonID = "AddedBy";
						oAddBy.DataType = "V";
						oAddBy.ParentObject = oTable;
						oAddBy.Length = 30;
						oAddBy.UseSearchOrder = 0;
						oAddBy.ShowSearchOrder = 0;
						oAddBy.DefaultValue = "";
						oAddBy.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY", oAddBy);
						SchemaColumn oAddDttm = new SchemaColumn();
						oAddDttm.Name = "ADDDTTM";
						oAddDttm.CommonID = "AddedDateTime";
						oAddDttm.DataType = "T";
						oAddDttm.ParentObject = oTable;
						oAddDttm.Length = 0;
						oAddDttm.UseSearchOrder = 0;
						oAddDttm.ShowSearchOrder = 0;
						oAddDttm.DefaultValue = "GETDATE()";
						oAddDttm.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM", oAddDttm);
						SchemaColumn oCostGroupKey = new SchemaColumn();
						oCostGroupKey.Name = "COSTGROUPKEY";
						oCostGroupKey.CommonID = "CostGroupKey";
						oCostGroupKey.DataType = "I";
						oCostGroupKey.ParentObject = oTable;
						oCostGroupKey.Length = 0;
						oCostGroupKey.UseSearchOrder = 0;
						oCostGroupKey.ShowSearchOrder = 0;
						oCostGroupKey.DefaultValue = "";
						oCostGroupKey.HasCheckConstraint = false;
						oCostGroupKey.Key = "PRIMARY";
						oCostGroupKey.RefTable = "ZEQ_CostGroup";
						oTable.PrimaryKeyColl.Add("COSTGROUPKEY");
						oTable.Columns.Add("COSTGROUPKEY", oCostGroupKey);
						SchemaColumn oDescription = new SchemaColumn();
						oDescription.Name = "DESCRIPTION";
						oDescription.CommonID = "Description";
						oDescription.DataType = "V";
						oDescription.ParentObject = oTable;
						oDescription.Length = 300;
						oDescription.UseSearchOrder = 2;
						oDescription.ShowSearchOrder = 2;
						oDescription.DefaultValue = "";
						oDescription.HasCheckConstraint = false;
						oTable.Columns.Add("DESCRIPTION", oDescription);
						SchemaColumn oGroupName = new SchemaColumn();
						oGroupName.Name = "GROUPNAME";
						oGroupName.CommonID = "GroupName";
						oGroupName.DataType = "V";
						oGroupName.ParentObject = oTable;
						oGroupName.Length = 60;
						oGroupName.UseSearchOrder = 1;
						oGroupName.ShowSearchOrder = 1;
						oGroupName.DefaultValue = "";
						oGroupName.HasCheckConstraint = false;
						oTable.Columns.Add("GROUPNAME", oGroupName);
						SchemaColumn oModBy = new SchemaColumn();
						oModBy.Name = "MODBY";
						oModBy.CommonID = "LastModifiedBy";
						oModBy.DataType = "V";
						oModBy.ParentObject = oTable;
						oModBy.Length = 30;
						oModBy.UseSearchOrder = 0;
						oModBy.ShowSearchOrder = 0;
						oModBy.DefaultValue = "";
						oModBy.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY", oModBy);
						SchemaColumn oModDttm = new SchemaColumn();
						oModDttm.Name = "MODDTTM";
						oModDttm.CommonID = "LastModifiedDateTime";
						oModDttm.DataType = "T";
						oModDttm.ParentObject = oTable;
						oModDttm.Length = 0;
						oModDttm.UseSearchOrder = 0;
						oModDttm.ShowSearchOrder = 0;
						oModDttm.DefaultValue = "";
						oModDttm.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM", oModDttm);
						SchemaColumn oOrder = new SchemaColumn();
						oOrder.Name = "ORDERNO";
						oOrder.CommonID = "Order";
						oOrder.DataType = "I";
						oOrder.ParentObject = oTable;
						oOrder.Length = 0;
						oOrder.UseSearchOrder = 0;
						oOrder.ShowSearchOrder = 0;
						oOrder.DefaultValue = "";
						oOrder.HasCheckConstraint = false;
						oTable.Columns.Add("ORDERNO", oOrder);
						SchemaColumn oScenario = new SchemaColumn();
						oScenario.Name = "SCENARIOKEY";
						oScenario.CommonID = "Scenario";
						oScenario.DataType = "I";
						oScenario.ParentObject = oTable;
						oScenario.Length = 0;
						oScenario.UseSearchOrder = 0;
						oScenario.ShowSearchOrder = 0;
						oScenario.DefaultValue = "1";
						oScenario.HasCheckConstraint = false;
						oScenario.FKey = "AssetManagement.LCA.Scenario";
						oScenario.FKeyAsCommonID = "AssetManagement.LCA.Scenario";
						oScenario.FKeyColName = "SCENARIOKEY";
						oTable.Columns.Add("SCENARIOKEY", oScenario);
						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return result;
		
		}

		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			// provide the ability to look up the table name of the collection's child
			if (sFKCommonID.CompareTo("CostItems") == 0)
			{
				return "AssetManagement.LCA.CostItem";
			}

			return null;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			oTable = null;

			result = GetSchemaTable(out oTable);
			if (result.IsSuccess)
				result = AppendParentClassColumnsToSchema(ref oTable);

			return result;
		}

		/// <summary>
		/// Sets an object corresponding to the requested data field.  Some fields will be
		/// deprecated or obsolete, while others may have been added.
		/// </summary>
		/// <param name="name">Data name</param>
		/// <param name="value">An object of the type represeting the data type</param>
		/// <returns>The <see cref="Result">Result</see> returned by this method</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;

			switch(name.ToUpper())
			{	
				case "ADDBY":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is string)
					{
						if((string) value != _costGroupBaseData.ADDBY)
						{
							_costGroupBaseData.SetDirty("ADDBY");
							_costGroupBaseData.ADDBY = (string) value;
							InternalOnPropertyChanged("ADDBY", _costGroupBaseData.ADDBY);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("ADDBY");
						}
						else
						{
							_costGroupBaseData.SetNotNull("ADDBY");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.String", Convert.ToString(value)));
					}
					break;
				case "ADDDTTM":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is DateTime)
					{
						if((DateTime) value != _costGroupBaseData.ADDDTTM)
						{
							_costGroupBaseData.SetDirty("ADDDTTM");
							_costGroupBaseData.ADDDTTM = (DateTime) value;
							InternalOnPropertyChanged("ADDDTTM", _costGroupBaseData.ADDDTTM);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("ADDDTTM");
						}
						else
						{
							_costGroupBaseData.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "COSTGROUPKEY":
					if (value is int)
					{
						if((int) value != _costGroupBaseData.COSTGROUPKEY)
						{
							_costGroupBaseData.SetDirty("COSTGROUPKEY");
              
							IsValid = false;
							IsLoaded = false;

							_costGroupBaseData.COSTGROUPKEY = (int) value;

							NotifyParent();
							InternalOnPropertyChanged("COSTGROUPKEY", _costGroupBaseData.COSTGROUPKEY);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("COSTGROUPKEY");
						}
						else
						{
							_costGroupBaseData.SetNotNull("COSTGROUPKEY");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "DESCRIPTION":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is string)
					{
						if((string) value != _costGroupBaseData.DESCRIPTION)
						{
							_costGroupBaseData.SetDirty("DESCRIPTION");
							_costGroupBaseData.DESCRIPTION = (string) value;
							InternalOnPropertyChanged("DESCRIPTION", _costGroupBaseData.DESCRIPTION);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("DESCRIPTION");
						}
						else
						{
							_costGroupBaseData.SetNotNull("DESCRIPTION");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.String", Convert.ToString(value)));
					}
					break;
				case "GROUPNAME":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is string)
					{
						if((string) value != _costGroupBaseData.GROUPNAME)
						{
							_costGroupBaseData.SetDirty("GROUPNAME");
							_costGroupBaseData.GROUPNAME = (string) value;
							InternalOnPropertyChanged("GROUPNAME", _costGroupBaseData.GROUPNAME);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("GROUPNAME");
						}
						else
						{
							_costGroupBaseData.SetNotNull("GROUPNAME");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODBY":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is string)
					{
						if((string) value != _costGroupBaseData.MODBY)
						{
							_costGroupBaseData.SetDirty("MODBY");
							_costGroupBaseData.MODBY = (string) value;
							InternalOnPropertyChanged("MODBY", _costGroupBaseData.MODBY);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("MODBY");
						}
						else
						{
							_costGroupBaseData.SetNotNull("MODBY");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.String", Convert.ToString(value)));
					}
					break;
				case "MODDTTM":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is DateTime)
					{
						if((DateTime) value != _costGroupBaseData.MODDTTM)
						{
							_costGroupBaseData.SetDirty("MODDTTM");
							_costGroupBaseData.MODDTTM = (DateTime) value;
							InternalOnPropertyChanged("MODDTTM", _costGroupBaseData.MODDTTM);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("MODDTTM");
						}
						else
						{
							_costGroupBaseData.SetNotNull("MODDTTM");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.DateTime", Convert.ToString(value)));
					}
					break;
				case "ORDERNO":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is int)
					{
						if((int) value != _costGroupBaseData.ORDERNO)
						{
							_costGroupBaseData.SetDirty("ORDERNO");
							_costGroupBaseData.ORDERNO = (int) value;
							InternalOnPropertyChanged("ORDERNO", _costGroupBaseData.ORDERNO);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("ORDERNO");
						}
						else
						{
							_costGroupBaseData.SetNotNull("ORDERNO");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "SCENARIOKEY":
					if (CanAutoLoad(name))
						LoadByKey();
					if (value is int)
					{
						if((int) value != _costGroupBaseData.SCENARIOKEY)
						{
							_costGroupBaseData.SetDirty("SCENARIOKEY");
							_costGroupBaseData.SCENARIOKEY = (int) value;
							InternalOnPropertyChanged("SCENARIOKEY", _costGroupBaseData.SCENARIOKEY);
						}

						if(IsEmptyValue(value))
						{
							_costGroupBaseData.SetNull("SCENARIOKEY");
						}
						else
						{
							_costGroupBaseData.SetNotNull("SCENARIOKEY");
						}
					}
					else
					{
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString(Resources.Resource.Component_ErrorInvalidValue, name, "System.Int32", Convert.ToString(value)));
					}
					break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}
			return result;
		}

		/// <summary>
		/// Set the default values for the data fields
		/// </summary>
		public override void SetDefaultValues()
		{
			_costGroupBaseData.ADDBY = NullDefault.StringDefault;
			_costGroupBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_costGroupBaseData.COSTGROUPKEY = NullDefault.IntDefault;
			_costGroupBaseData.DESCRIPTION = NullDefault.StringDefault;
			_costGroupBaseData.GROUPNAME = NullDefault.StringDefault;
			_costGroupBaseData.MODBY = NullDefault.StringDefault;
			_costGroupBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_costGroupBaseData.ORDERNO = NullDefault.IntDefault;
			_costGroupBaseData.SCENARIOKEY = NullDefault.IntDefault;
			base.SetDefaultValues();
		}


		#endregion
	}
}
