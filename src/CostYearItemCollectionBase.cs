using System;
using System.CodeDom.Compiler;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.AssetManagement.LCA;

namespace Welririx.AssetManagement.LCA
{
	#region CostYearItemCollectionBase
	/// <summary>
	/// This is a default implementation of the <see cref="CostYearItemCollectionBase"/> component.
	/// </summary>
	[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public class CostYearItemCollectionBase : ComponentCollection, ICostYearItemCollectionBase
    {
		#region Member Variables
		private CostYearItemBase.CostYearItemBaseData _costYearItemBaseData = new CostYearItemBase.CostYearItemBaseData();
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CostYearItemCollectionBase"/>.
		/// </summary>
		public CostYearItemCollectionBase()
			: base()
		{
			m_sTableName = "CostYearItem";
			this.KeyColumns.Add(new DBRef(m_sTableName, "COSTYEARITEMKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTITEMKEY", "COSTITEMKEY", "CostItem"));
			SetDefaultValues();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="CostYearItemCollectionBase"/>.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CostYearItemCollectionBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			m_sTableName = "CostYearItem";
			this.KeyColumns.Add(new DBRef(m_sTableName, "COSTYEARITEMKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTITEMKEY", "COSTITEMKEY", "CostItem"));
			SetDefaultValues();
		}
		#endregion
		#region Relations
		///<summary>
		/// Name of the child component type.
		///</summary>
		protected override string ChildMoniker
		{
			get { return "Welririx.AssetManagement.LCA.CostYearItem";  }
		}
		/// <summary>
		/// Parent link: COSTITEMKEY.
		/// </summary>
		public virtual int CostItem
		{
			get
			{
				if (CanAutoLoad("COSTITEMKEY")) LoadByKey();
				return _costYearItemBaseData.COSTITEMKEY;
			}
			set
			{
				if (CanAutoLoad("COSTITEMKEY")) LoadByKey();
				bool bInvokeChangedEvent = false;
				if (_costYearItemBaseData.COSTITEMKEY != value)
				{
				    _costYearItemBaseData.SetDirty("COSTITEMKEY");
					bInvokeChangedEvent = true;
				}
				if(Component.IsEmptyValue(value))
				{
				    _costYearItemBaseData.SetNull("COSTITEMKEY");
				    _costYearItemBaseData.COSTITEMKEY = NullDefault.IntDefault;
				}
				else{
				    _costYearItemBaseData.SetNotNull("COSTITEMKEY");
				    _costYearItemBaseData.COSTITEMKEY = value;
			    }
				if (bInvokeChangedEvent) InternalOnPropertyChanged("COSTITEMKEY", _costYearItemBaseData.COSTITEMKEY);
			}
		}
		#endregion
		#region Column Properties
		/// <summary>
		/// Keyfield: COSTYEARITEMKEY.
		/// </summary>
		public virtual int CostYearItemKey
		{
			get
			{
				
				return _costYearItemBaseData.COSTYEARITEMKEY;
			}
			set
			{
				bool bInvokeParentValidation = false;
				bool bInvokeChangedEvent = false;
				if (_costYearItemBaseData.COSTYEARITEMKEY != value)
				{
				    _costYearItemBaseData.SetDirty("COSTYEARITEMKEY");
                    bInvokeChangedEvent = true;				       
					IsValid = false;
					IsLoaded = false;
					bInvokeParentValidation = true;
				}
				if(Component.IsEmptyValue(value))
				{
				    _costYearItemBaseData.SetNull("COSTYEARITEMKEY");
				    _costYearItemBaseData.COSTYEARITEMKEY = NullDefault.IntDefault;
				}
				else{
				    _costYearItemBaseData.SetNotNull("COSTYEARITEMKEY");
				    _costYearItemBaseData.COSTYEARITEMKEY = value;
			    }
				if (bInvokeParentValidation) NotifyParent();
				if (bInvokeChangedEvent) InternalOnPropertyChanged("COSTYEARITEMKEY", _costYearItemBaseData.COSTYEARITEMKEY);
			}
		}
		#endregion

		#region Miscellaneous Properties
		/// <summary>
		/// Returns the associated System License Name for this Component Class.
		/// </summary>
		public override string SystemLicense { get { return "Asset Life Cycle Analysis"; } }
		/// <summary>
		/// Returns the underlying data store of this component.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.ReadOnly)]
		public override IComponentData UnderlyingDataStore { get { return _costYearItemBaseData; } }
		#endregion
		#region GetDataValue
		/// <summary>
		/// Method retrieves item value by name
		/// </summary>
		/// <param name="name">Name of the item</param>
		/// <returns></returns>
		public override object GetDataValue(string name)
		{
			object otemp = null;
			switch (name.ToUpper())
			{
				case "COSTYEARITEMKEY":otemp = _costYearItemBaseData.COSTYEARITEMKEY;break;
				case "COSTITEMKEY":
					if (CanAutoLoad(name)) LoadByKey();
					otemp = _costYearItemBaseData.COSTITEMKEY;
					break;
				default: otemp = base.GetDataValue(name);break;
			}
			return otemp;
		}
		#endregion
		#region GetSchemaTable
		/// <summary>
		/// Method retrieves schema table
		/// </summary>
		/// <param name="oTable">Returns the schema table</param>
		/// <returns>A <see cref="Result"/> object.</returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return CostYearItemBase.GetSchemaTable(out oTable);
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
		    oTable = null;
		    return CostYearItemBase.GetSchemaTable(out oTable);
		}
		#endregion
		#region SetDataValue
		/// <summary>
		/// Method sets item value by name
		/// </summary>
		/// <param name="name">Name of the item</param>
		/// <param name="value">Value to be set</param>
		/// <returns>A <see cref="Result"/> object.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result oResult = Result.Success;
			switch(name.ToUpper())
			{
				case "COSTITEMKEY":
					if (CanAutoLoad(name)) LoadByKey();
					if (value is int)
					{
					    if ((int)value != _costYearItemBaseData.COSTITEMKEY)
						{
					        _costYearItemBaseData.SetDirty("COSTITEMKEY");
					        _costYearItemBaseData.COSTITEMKEY = (int)value;
					        InternalOnPropertyChanged("COSTITEMKEY", _costYearItemBaseData.COSTITEMKEY);

					    }
					    if (Component.IsEmptyValue(value))
						{
					        _costYearItemBaseData.SetNull("COSTITEMKEY");
					    }
					    else	 
						{
					        _costYearItemBaseData.SetNotNull("COSTITEMKEY");
					    }
					}
					else
					{
					    oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",new string[] {name, "System.Int32", Convert.ToString(value) }));
					}
					break;
				case "COSTYEARITEMKEY":
					if (value is int)
					{
					    if ((int)value != _costYearItemBaseData.COSTYEARITEMKEY)
				        {
                            _costYearItemBaseData.SetDirty("COSTYEARITEMKEY");
					        IsValid = false;
					        IsLoaded = false;
					        _costYearItemBaseData.COSTYEARITEMKEY = (int)value;
					        NotifyParent();
					        InternalOnPropertyChanged("COSTYEARITEMKEY", _costYearItemBaseData.COSTYEARITEMKEY);
					    }
					    if (Component.IsEmptyValue(value))
						{
					        _costYearItemBaseData.SetNull("COSTYEARITEMKEY");
					    }
					    else	 
						{
					        _costYearItemBaseData.SetNotNull("COSTYEARITEMKEY");
					    }
					}
					else
					{
					    oResult = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",new string[] {name, "System.Int32", Convert.ToString(value) }));
					}
				break;
				default: oResult = base.SetDataValue(name,value);break;
			}
			return oResult;
		}
		#endregion
		#region SetDefaultValues
		/// <summary>
		/// This method is called after construction and during a clear operation.
		/// It puts the object in to a default state.
		/// </summary>
		public override void SetDefaultValues()
		{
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
	}

	#endregion
}
