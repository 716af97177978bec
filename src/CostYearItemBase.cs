#region Using directives

using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;

using Welririx.AssetManagement.LCA;

#endregion

namespace Welririx.AssetManagement.LCA {
	/// <summary>
	/// CostYearItemBase
	/// </summary>
	[GeneratedCode("Example Vendor - Example Suite Rev 8.4.0.0", "8.4.0.0")]
	public abstract class CostYearItemBase : Component, ICostYearItemBase {
		private CostYearItemBaseData _costYearItemBaseData = new CostYearItemBaseData();
		
		protected static SchemaTable m_SchemaTable;

		public CostYearItemBase() {
			// Constructor used for initializing lists
			this.m_sTableName = "CostYearItem";
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "COSTYEARITEMKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTITEMKEY", "COSTITEMKEY", "CostItem"));
			this.SetDefaultValues();
		}
		
		public CostYearItemBase(SerializationInfo info, StreamingContext context)
			: base(info, context) {
			// Constructor used for serializing
			this.m_sTableName = "CostYearItem";
			this.KeyColumns.Add(new DBRef(this.m_sTableName, "COSTYEARITEMKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTITEMKEY", "COSTITEMKEY", "CostItem"));
			this.SetDefaultValues();
		}
		
		/// <summary>
		/// This property represents the total cost incurred in the cost.
		/// </summary>
		public virtual decimal Cost {
			get {
				if (this.CanAutoLoad("TOTCST")) {
					LoadByKey();
				}
				return _costYearItemBaseData.TOTCST;
			}
			set {
				if (this.CanAutoLoad("TOTCST")) {
					LoadByKey();
				}
				bool bPropertyChanged = false;
				if (_costYearItemBaseData.TOTCST != value) {
					_costYearItemBaseData.SetDirty("TOTCST");
					bPropertyChanged = true;
				}
				if (Component.IsEmptyValue(value)) {
					_costYearItemBaseData.SetNull("TOTCST");
					_costYearItemBaseData.TOTCST = NullDefault.DecimalDefault;
				}
				else {
					_costYearItemBaseData.SetNotNull("TOTCST");
					_costYearItemBaseData.TOTCST = Math.Round(value, 4);
				}
                if (bPropertyChanged)
                { base.InternalOnPropertyChanged("TOTCST", _costYearItemBaseData.TOTCST); }
			}
		}
		/// <summary>
		/// Reference to CostItem class.
		/// </summary>
		/// <value>The value of this property is CostItem which is the component whose
		///  COSTITEMKEY field in component's database is 
		///  related to the primary key of this businesss component
		///  as shown in below table.
		///  Relationship Description:
		///  Each cost item could have many cost yearly values
		///  Foreign Key Constraint Definition:
		///  FK_CSTITEM_YEARLYCSTS based on property COSTITEMKEY
		///  </value>
		public virtual ICostItem CostItem {
			get {
				if (this.CanAutoLoad("COSTITEMKEY")) {
					LoadByKey();
				}
				Result result = null;
				IComponent component = null;
				if (_costYearItemBaseData.COSTITEMKEY == NullDefault.IntDefault) {
					_costYearItemBaseData.COSTITEMKEY = 1;
					_costYearItemBaseData.SetNotNull("COSTITEMKEY");
				}
				result = base.GetChild("Welririx.AssetManagement.LCA.CostItem", "CostItem", ref component, true);
				if (result[0].Code == (long)ResultCode.CreateNewComponent) {
					((ICostItemBase)component).CostItemKey = _costYearItemBaseData.COSTITEMKEY;
				}
				else if (component != null) {
					_costYearItemBaseData.COSTITEMKEY = ((ICostItemBase)component).CostItemKey;
					base.InternalOnPropertyChanged("COSTITEMKEY", _costYearItemBaseData.COSTITEMKEY);
				}
				return (ICostItem)component;
			}
			set {
				if (this.CanAutoLoad("COSTITEMKEY")) {
					LoadByKey();
				}
				bool bPropertyChanged = false;
				if ((value == null && _costYearItemBaseData.COSTITEMKEY != NullDefault.IntDefault) ||
					(value != null && _costYearItemBaseData.COSTITEMKEY !=
					((ICostItemBase)value).CostItemKey)) {					
					_costYearItemBaseData.SetDirty("COSTITEMKEY");
					bPropertyChanged = true;
				}
				if (value == null || ((ICostItemBase)value).CostItemKey == 0) {
					this.RemoveChild("Welririx.AssetManagement.LCA.CostItem", "CostItem");
					_costYearItemBaseData.COSTITEMKEY = 1;
				}
				else {
					this.SetChild("Welririx.AssetManagement.LCA.CostItem", "CostItem", value);
					_costYearItemBaseData.COSTITEMKEY = ((ICostItemBase)value).CostItemKey;
				}
				_costYearItemBaseData.SetNotNull("COSTITEMKEY");			
                if (bPropertyChanged)
                { base.InternalOnPropertyChanged("COSTITEMKEY", _costYearItemBaseData.COSTITEMKEY); }
			}
		}
		/// <summary>
		/// This is the identifier of a yearly cost item.
		/// </summary>
		public virtual int CostYearItemKey {
			get {
                return _costYearItemBaseData.COSTYEARITEMKEY;
			}
			set {
				bool bPropertyChanged = false;
				if (_costYearItemBaseData.COSTYEARITEMKEY != value) {
					bPropertyChanged = true;
					_costYearItemBaseData.SetDirty("COSTYEARITEMKEY");
					this.IsValid = false;
					this.IsLoaded = false;
				}
				if (Component.IsEmptyValue(value)) {
					_costYearItemBaseData.SetNull("COSTYEARITEMKEY");
					_costYearItemBaseData.COSTYEARITEMKEY = NullDefault.IntDefault;
				}
				else {
					_costYearItemBaseData.SetNotNull("COSTYEARITEMKEY");
					_costYearItemBaseData.COSTYEARITEMKEY = value;
				}
                if (bPropertyChanged)
                { this.NotifyParent(); }
                if (bPropertyChanged)
				{ base.InternalOnPropertyChanged("COSTYEARITEMKEY", _costYearItemBaseData.COSTYEARITEMKEY); }
			}
		}
		/// <summary>
		/// year
		/// </summary>
		public virtual int Year {
			get {
				if (this.CanAutoLoad("ITEMYEAR")) {
					LoadByKey();
				}
				return _costYearItemBaseData.ITEMYEAR;
			}
			set {
				if (this.CanAutoLoad("ITEMYEAR")) {
					LoadByKey();
				}
				bool bPropertyChanged = false;
				if (_costYearItemBaseData.ITEMYEAR != value) {
					_costYearItemBaseData.SetDirty("ITEMYEAR");
					bPropertyChanged = true;
				}
				if (Component.IsEmptyValue(value)) {
					_costYearItemBaseData.SetNull("ITEMYEAR");
					_costYearItemBaseData.ITEMYEAR = NullDefault.IntDefault;
				}
				else {
					_costYearItemBaseData.SetNotNull("ITEMYEAR");
					_costYearItemBaseData.ITEMYEAR = value;
				}
                if (bPropertyChanged)
                { base.InternalOnPropertyChanged("ITEMYEAR", _costYearItemBaseData.ITEMYEAR); }
			}	
		}
		/// <summary>
		/// systemLicense
		/// </summary>
		public override string SystemLicense {
			get { return "Asset Life Cycle Analysis"; }
		}
		
		/// <summary>
		/// This object is supporting code for the business rule engine and
		///  client user interface 
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Internal)]
		public override IComponentData UnderlyingDataStore {
			get { 
				return _costYearItemBaseData; 
			}
		}		
		
		#region Protected & Private methods
		/// <summary>
		/// Check all the required properties to make sure necessary properties 
		/// have data before any database operation
		/// </summary>
		/// <returns>status of this operation </returns>
		protected override Result CheckAllRequired() {
			Result result = Result.Success;
			Result localResult = Result.Success;
			// Check base class
			result = base.CheckAllRequired();

			return result;
		}
		
		/// <summary>
		/// Check all the child components' existence before any database operation
		/// </summary>
        /// <returns>status of this operation </returns>
		protected override Result CheckChildrenInDatabase() {
			Result result = Result.Success;
			Result localResult = Result.Success;
			// check base class
			result = base.CheckChildrenInDatabase();
			// check child components
			if (this.CostItem != null) {
				
				localResult = (this.CostItem as IComponent).CheckInDatabase();
				if (!localResult.IsSuccess) {
					result = result.Add(new Result(597146032252741L, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidRecord", "CostItem")));
					result = result.Add(localResult);
				}
				else if (this.IsDirty("COSTITEMKEY") && !(this.CostItem as IComponent).IsEffective
					&& (this.CostItem as IReadOnlyComponent).IsLoaded) {
					result = result.Add(new Result((long) StatusCodes.CheckChildrenInDatabase_ComponentNotEffectiveErrorWithArgs, ResultSeverity.Error, base.LoadLocalString("Component_ErrorNotEffective", "CostItem")));
				}
				else {
					this.CostItem = this.CostItem;
				}
			}
			return result;
		}
		/// <summary>
		/// Gets value for the propertname specified
		/// </summary>
		/// <param name="name">propertyName</param>
		/// <returns></returns>
		public override object GetDataValue(string name) {
			object value = null;
            switch (name.ToUpper()) {
                case "ADDBY":
                    if (this.CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _costYearItemBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (this.CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _costYearItemBaseData.ADDDTTM;
                    break;
                case "COSTITEMKEY":
					if (this.CanAutoLoad(name)) {
						LoadByKey();
					}
                    value = _costYearItemBaseData.COSTITEMKEY;
                    break;
                case "COSTYEARITEMKEY":
                    value = _costYearItemBaseData.COSTYEARITEMKEY;
                    break;
                case "ITEMYEAR":
					if (this.CanAutoLoad(name)) {
						LoadByKey();
					}
                    value = _costYearItemBaseData.ITEMYEAR;
                    break;
                case "MODBY":
                    if (this.CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _costYearItemBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (this.CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _costYearItemBaseData.MODDTTM;
                    break;
                case "TOTCST":
					if (this.CanAutoLoad(name)) {
						LoadByKey();
					}
                    value = _costYearItemBaseData.TOTCST;
                    break;
                default:
                    value = base.GetDataValue(name);
                    break;
            }
			return value;
		}
		/// <summary>
		/// Loads relationship, if needed, into a "holding area" (the relationship
		///  pool).  The holding area will be processed when setting the schema
		///  relationships.
		/// </summary>
		/// <param name="oFKRelationships">the relationship pool to add any previously
		///  unknown relationship</param>
		/// <returns>status of this operation</returns>
        public static Result GetFKRelationships(ref RelationPool oFKRelationships) {
            Result result = Result.Success;
            if (!oFKRelationships.ContainsKey("FK_CSTITEM_YEARLYCSTS1")) {
                CRelation crel = new CRelation();
                crel.Name = "FK_CSTITEM_YEARLYCSTS";
                crel.FromProdFamAndTable = "AssetManagement.LCA.CostYearItem";
                crel.FromKey = "COSTITEMKEY";
                crel.ToProdFamAndTable = "AssetManagement.LCA.CostItem";
                crel.ToKey = "COSTITEMKEY";
                crel.CommonID = "YearlyCosts";
                oFKRelationships.Add("FK_CSTITEM_YEARLYCSTS1", crel);
            }
            return result;
        }
		/// <summary>
		/// Returns the schema of database table where the class is mapped.
		/// </summary>
		/// <param name="oTable">database table where the class is mapped</param>
		/// <returns>status of this operation</returns>
        public static Result GetSchemaTable(out SchemaTable oTable) {
            Result result = Result.Success;
            // global for all instances
            if (m_SchemaTable == null) {
				// Make sure two threads don't try to create simultaneously.
				lock (m_SchemaTableSync) {
	                // Check to make sure another thread didn't already create
	                if (m_SchemaTable == null) {
	                    oTable = new SchemaTable();
	                    oTable.Name = "CostYearItem";
	                    oTable.Owner = "AssetManagement_LCA";
	                    oTable.CommonID = "CostYearItem";
	                    oTable.ProductFamily = "AssetManagement.LCA";
	                    oTable.HasNullRec = true;
	                    oTable.Moniker = "Welririx.AssetManagement.LCA.CostYearItem";
	                    oTable.TableType = Welririx.Core.Data.TableType.REGULAR;
		                SchemaColumn schemaColumn;
						//table columns definition
		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "ADDBY";
		                schemaColumn.CommonID = "AddedBy";
		                schemaColumn.DataType = "V";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 30;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("ADDBY", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "ADDDTTM";
		                schemaColumn.CommonID = "AddedDateTime";
		                schemaColumn.DataType = "T";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 0;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "GETDATE()";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("ADDDTTM", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "TOTCST";
		                schemaColumn.CommonID = "Cost";
		                schemaColumn.DataType = "C";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 4;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("TOTCST", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "COSTITEMKEY";
		                schemaColumn.CommonID = "CostItem";
		                schemaColumn.DataType = "I";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 0;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "1";
		                schemaColumn.HasCheckConstraint = false;
		                schemaColumn.FKey = "AssetManagement.LCA.CostItem";
		                schemaColumn.FKeyAsCommonID = "AssetManagement.LCA.CostItem";
		                schemaColumn.FKeyColName = "COSTITEMKEY";
		                oTable.Columns.Add("COSTITEMKEY", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "COSTYEARITEMKEY";
		                schemaColumn.CommonID = "CostYearItemKey";
		                schemaColumn.DataType = "I";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 0;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                schemaColumn.Key = "PRIMARY";
		                schemaColumn.RefTable = "ZEQ_CostYearItem";
		                oTable.PrimaryKeyColl.Add("COSTYEARITEMKEY");
		                oTable.Columns.Add("COSTYEARITEMKEY", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "MODBY";
		                schemaColumn.CommonID = "LastModifiedBy";
		                schemaColumn.DataType = "V";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 30;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("MODBY", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "MODDTTM";
		                schemaColumn.CommonID = "LastModifiedDateTime";
		                schemaColumn.DataType = "T";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 0;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("MODDTTM", schemaColumn);

		                schemaColumn = new SchemaColumn();
		                schemaColumn.Name = "ITEMYEAR";
		                schemaColumn.CommonID = "Year";
		                schemaColumn.DataType = "I";
		                schemaColumn.ParentObject = oTable;
		                schemaColumn.Length = 0;
		                schemaColumn.UseSearchOrder = 0;
		                schemaColumn.ShowSearchOrder = 0;
		                schemaColumn.DefaultValue = "";
		                schemaColumn.HasCheckConstraint = false;
		                oTable.Columns.Add("ITEMYEAR", schemaColumn);


						m_SchemaTable = oTable;
	                }
				}
            }
            oTable = m_SchemaTable;
            return result;
        }
		/// <summary>
		/// Returns the class name if FKCommonID relationship's ToClass value is a
		///  collection.
		/// </summary>
		/// <param name="sFKCommonID">the FK Relationship to return the class
		///  name</param>
		/// <returns>the class name or null</returns>
		public static string GetTableNameOfChildCollection(string sFKCommonID) {
			return null;
		}
		/// <summary>
		/// Returns the schema of database table where the class is mapped.
		///  This method will also append schema of parent class/classes to the
		///  current class.
		/// </summary>
		/// <param name="oTable">database table where the class is mapped</param>
		/// <returns>status of this operation</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			oTable = null;
			result = CostYearItemBase.GetSchemaTable(out oTable);
			if (result.IsSuccess) {
				result = AppendParentClassColumnsToSchema(ref oTable);
			}
            return result;
		}
		/// <summary>
		/// Sets value for the propertname specified
		/// </summary>
		/// <param name="name">propertyName</param>
		/// <param name="value">value to set</param>
		/// <returns>status of this operation</returns>
		public override Result SetDataValue(string name, object value) {
			Result result = Result.Success;
			switch (name.ToUpper()) {
					case "ADDBY":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is string) {
							if ((string)value != _costYearItemBaseData.ADDBY) {
								_costYearItemBaseData.SetDirty("ADDBY");
								_costYearItemBaseData.ADDBY = (string)value;
								base.InternalOnPropertyChanged("ADDBY", _costYearItemBaseData.ADDBY);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("ADDBY");
							}
							else {
								_costYearItemBaseData.SetNotNull("ADDBY");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.String", Convert.ToString(value)));
						}
					break;
					case "ADDDTTM":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is DateTime) {
							if ((DateTime)value != _costYearItemBaseData.ADDDTTM) {
								_costYearItemBaseData.SetDirty("ADDDTTM");
								_costYearItemBaseData.ADDDTTM = (DateTime)value;
								base.InternalOnPropertyChanged("ADDDTTM", _costYearItemBaseData.ADDDTTM);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("ADDDTTM");
							}
							else {
								_costYearItemBaseData.SetNotNull("ADDDTTM");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.DateTime", Convert.ToString(value)));
						}
					break;
					case "COSTITEMKEY":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is int) {
							if ((int)value != _costYearItemBaseData.COSTITEMKEY) {
								_costYearItemBaseData.SetDirty("COSTITEMKEY");
								_costYearItemBaseData.COSTITEMKEY = (int)value;
								base.InternalOnPropertyChanged("COSTITEMKEY", _costYearItemBaseData.COSTITEMKEY);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("COSTITEMKEY");
							}
							else {
								_costYearItemBaseData.SetNotNull("COSTITEMKEY");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.Int32", Convert.ToString(value)));
						}
					break;
					case "COSTYEARITEMKEY":
						if (value is int) {
							if ((int)value != _costYearItemBaseData.COSTYEARITEMKEY) {
								_costYearItemBaseData.SetDirty("COSTYEARITEMKEY");
								this.IsValid = false;
								this.IsLoaded = false;
								_costYearItemBaseData.COSTYEARITEMKEY = (int)value;
								this.NotifyParent();
								base.InternalOnPropertyChanged("COSTYEARITEMKEY", _costYearItemBaseData.COSTYEARITEMKEY);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("COSTYEARITEMKEY");
							}
							else {
								_costYearItemBaseData.SetNotNull("COSTYEARITEMKEY");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.Int32", Convert.ToString(value)));
						}
					break;
					case "ITEMYEAR":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is int) {
							if ((int)value != _costYearItemBaseData.ITEMYEAR) {
								_costYearItemBaseData.SetDirty("ITEMYEAR");
								_costYearItemBaseData.ITEMYEAR = (int)value;
								base.InternalOnPropertyChanged("ITEMYEAR", _costYearItemBaseData.ITEMYEAR);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("ITEMYEAR");
							}
							else {
								_costYearItemBaseData.SetNotNull("ITEMYEAR");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.Int32", Convert.ToString(value)));
						}
					break;
					case "MODBY":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is string) {
							if ((string)value != _costYearItemBaseData.MODBY) {
								_costYearItemBaseData.SetDirty("MODBY");
								_costYearItemBaseData.MODBY = (string)value;
								base.InternalOnPropertyChanged("MODBY", _costYearItemBaseData.MODBY);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("MODBY");
							}
							else {
								_costYearItemBaseData.SetNotNull("MODBY");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.String", Convert.ToString(value)));
						}
					break;
					case "MODDTTM":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is DateTime) {
							if ((DateTime)value != _costYearItemBaseData.MODDTTM) {
								_costYearItemBaseData.SetDirty("MODDTTM");
								_costYearItemBaseData.MODDTTM = (DateTime)value;
								base.InternalOnPropertyChanged("MODDTTM", _costYearItemBaseData.MODDTTM);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("MODDTTM");
							}
							else {
								_costYearItemBaseData.SetNotNull("MODDTTM");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.DateTime", Convert.ToString(value)));
						}
					break;
					case "TOTCST":
						if (this.CanAutoLoad(name)) {
							LoadByKey();
						}
						if (value is decimal) 	{
							if ((decimal)value != _costYearItemBaseData.TOTCST) {
								_costYearItemBaseData.SetDirty("TOTCST");
								_costYearItemBaseData.TOTCST =Math.Round((decimal)value, 4);
								base.InternalOnPropertyChanged("TOTCST", _costYearItemBaseData.TOTCST);
							}
							if (Component.IsEmptyValue(value)) {
								_costYearItemBaseData.SetNull("TOTCST");
							}
							else {
								_costYearItemBaseData.SetNotNull("TOTCST");
							}						
						}
						else {
							result = new Result( (long) StatusCodes.SetDataValue_InvalidValues,
								ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", 
								name, "System.Decimal", Convert.ToString(value)));
						}
					break;
					default:
						result = base.SetDataValue(name, value);
						break;
			}
			return result;
		}
		/// <summary>
		/// Sets default values for the properties
		/// </summary>
		public override void SetDefaultValues() {
			_costYearItemBaseData.ADDBY = NullDefault.StringDefault;
			_costYearItemBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_costYearItemBaseData.COSTITEMKEY = NullDefault.IntDefault;
			_costYearItemBaseData.COSTYEARITEMKEY = NullDefault.IntDefault;
			_costYearItemBaseData.ITEMYEAR = NullDefault.IntDefault;
			_costYearItemBaseData.MODBY = NullDefault.StringDefault;
			_costYearItemBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_costYearItemBaseData.TOTCST = NullDefault.DecimalDefault;
			base.SetDefaultValues();
		}
		#endregion		

		private static object m_SchemaTableSync = new object();

		#region Class CostYearItemBaseData
		/// <summary>
		/// The override of the abstract class, ComponentData,  
		/// manages the component's fields.
		/// </summary>
		[GeneratedCode("Example Vendor - Example Suite Rev 8.4.0.0", "8.4.0.0")]
		public class CostYearItemBaseData : ComponentData<CostYearItemBaseData>{
			public string ADDBY;
			public DateTime ADDDTTM;
			public int COSTITEMKEY;
			public int COSTYEARITEMKEY;
			public int ITEMYEAR;
			public string MODBY;
			public DateTime MODDTTM;
			public decimal TOTCST;

			public CostYearItemBaseData() : base(8) {}
			
			public override int GetColumnIndex(string name) {
				int index = -1;
				switch (name.ToUpper()) {
					case "ADDBY" : index = 0;
						break;
					case "ADDDTTM" : index = 1;
						break;
					case "COSTITEMKEY" : index = 2;
						break;
					case "COSTYEARITEMKEY" : index = 3;
						break;
					case "ITEMYEAR" : index = 4;
						break;
					case "MODBY" : index = 5;
						break;
					case "MODDTTM" : index = 6;
						break;
					case "TOTCST" : index = 7;
						break;
				}
				return index;
			}

			protected override void Copy(CostYearItemBaseData from, CostYearItemBaseData to) {
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.COSTITEMKEY = from.COSTITEMKEY;
				to.COSTYEARITEMKEY = from.COSTYEARITEMKEY;
				to.ITEMYEAR = from.ITEMYEAR;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.TOTCST = from.TOTCST;
			}
		}
		#endregion
	}
}
