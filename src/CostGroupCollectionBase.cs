using System;
using System.Runtime.Serialization;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Security;
using System.Xml.Serialization;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// Base Business Facade including type safe/strongly typed properties corresponding directly with the database fields on CostGroup.
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Northwind Codegen - Municipal Suite Rev 8.4.0.0", "8.4.0.0")]
	public class CostGroupCollectionBase : ComponentCollection, ICostGroupCollectionBase
	{
		private CostGroupBase.CostGroupBaseData _costGroupBaseData = new CostGroupBase.CostGroupBaseData();

		/// <summary>
		/// Constructor - also adds appropriate primary and foreign keys.
		/// </summary>
		public CostGroupCollectionBase() : base()
		{
			m_sTableName = "CostGroup";
			KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPKEY"));
			ParentLinkages.Add(new DBParentLinkage("SCENARIOKEY", "SCENARIOKEY", "Scenario"));
			SetDefaultValues();
		}

		/// <summary>
		/// Constructor for Serializable components.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CostGroupCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "CostGroup";

			KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPKEY"));
			ParentLinkages.Add(new DBParentLinkage("SCENARIOKEY", "SCENARIOKEY", "Scenario"));
			SetDefaultValues();
		}


		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.AssetManagement.LCA.CostGroup";
			}
		}

		    /// <summary>
		/// Type safe strongly typed property.
		/// </summary>
		public virtual int CostGroupKey
		{
			get
			{
  		  return _costGroupBaseData.COSTGROUPKEY;
			}
			set
			{
			  bool notifyParentFlag = false;
			  bool sendPropertyChangedEvent = false;

        if (_costGroupBaseData.COSTGROUPKEY != value)
				{
		  		  _costGroupBaseData.SetDirty("COSTGROUPKEY");
				  sendPropertyChangedEvent = true;
					IsValid = false;
					IsLoaded = false;
				  notifyParentFlag = true;
				}
				if (IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("COSTGROUPKEY");
					_costGroupBaseData.COSTGROUPKEY = NullDefault.IntDefault;
				}
				else
		  {
            _costGroupBaseData.SetNotNull("COSTGROUPKEY");
					_costGroupBaseData.COSTGROUPKEY = value;
				}

				if (notifyParentFlag)
				{
					base.NotifyParent();
				}

				if (sendPropertyChangedEvent)
	  		  InternalOnPropertyChanged("COSTGROUPKEY", _costGroupBaseData.COSTGROUPKEY);
			}
		}

		/// <summary>
		/// Type safe strongly typed property.
		/// </summary>
		public virtual int Scenario
		{
			get
			{
                if (CanAutoLoad("SCENARIOKEY")) LoadByKey();
				return _costGroupBaseData.SCENARIOKEY;
			}
			set
			{
        if (CanAutoLoad("SCENARIOKEY")) LoadByKey();
				bool sendPropertyChangedEvent = false;

        if (_costGroupBaseData.SCENARIOKEY != value)
				{
		  		  _costGroupBaseData.SetDirty("SCENARIOKEY");
				  sendPropertyChangedEvent = true;
				}
				if (IsEmptyValue(value))
				{
					_costGroupBaseData.SetNull("SCENARIOKEY");
					_costGroupBaseData.SCENARIOKEY = NullDefault.IntDefault;
				}
				else
		  {
            _costGroupBaseData.SetNotNull("SCENARIOKEY");
					_costGroupBaseData.SCENARIOKEY = value;
				}
				if (sendPropertyChangedEvent)
	  		  InternalOnPropertyChanged("SCENARIOKEY", _costGroupBaseData.SCENARIOKEY);
			}
		}

    public override string SystemLicense
    {
      get
      {
        return "Asset Life Cycle Analysis";
      }
    }
		[ClientVisibility(ClientVisibility.VisibilityLevel.Component)]
    public override IComponentData UnderlyingDataStore
    {
      get
      {
        return _costGroupBaseData;
      }
    }

		/// <summary>
		/// Locates the underlying value for the given object.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		public override object GetDataValue(string name)
		{
			object val = null;
			switch (name.ToUpper())
			{
				case "COSTGROUPKEY":
					val =_costGroupBaseData.COSTGROUPKEY;
					break;
				case "SCENARIOKEY":
          if (CanAutoLoad(name)) LoadByKey();

					val =_costGroupBaseData.SCENARIOKEY;
					break;
				default:
					val = base.GetDataValue(name);
					break;
			}
			return val;
		}

		/// <summary>
		/// Scheme table. Calls the TableInfo Framework class.
		/// </summary>
		/// <param name="oTable">An empty Schema table for further use</param>
		/// <returns>A result indicating success or failure.</returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return CostGroupBase.GetSchemaTable(out oTable);
        }

  		  /// <summary>
  		  /// Instance version..
  		  /// </summary>
  		  /// <param name="oTable"></param>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return CostGroupBase.GetSchemaTable(out oTable);
        }

		/// <summary>
		/// Allows the caller to set a value by providing the name of the property.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>A result indicating success or failure.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			switch (name.ToUpper())
			{
			  case "COSTGROUPKEY":
  			  if (value is int)
  				{
            if ((int)value != _costGroupBaseData.COSTGROUPKEY)
            {
						  _costGroupBaseData.SetDirty("COSTGROUPKEY");
						  IsValid = false;
						  IsLoaded = false;
						  _costGroupBaseData.COSTGROUPKEY = (int)value;
						  NotifyParent();
						  InternalOnPropertyChanged("COSTGROUPKEY", _costGroupBaseData.COSTGROUPKEY);
            }
						if (IsEmptyValue(value))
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
						result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
			  case "SCENARIOKEY":
          if (CanAutoLoad(name)) LoadByKey();

  			  if (value is int)
  				{
						if ((int)value != _costGroupBaseData.SCENARIOKEY)
						{
		  		        _costGroupBaseData.SetDirty("SCENARIOKEY");
						    _costGroupBaseData.SCENARIOKEY = (int)value;
						    InternalOnPropertyChanged("SCENARIOKEY", _costGroupBaseData.SCENARIOKEY);
					    }
						if (IsEmptyValue(value))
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
		/// Assigns default values to the class.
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
	}
}

namespace Welririx.AssetManagement.LCA
{

	/// <summary>
	/// Standard Business Facade. Important! Any custom code MUST go in this class, since it is not regenerated.
	/// </summary>
	[Serializable()]
	public class CostGroupCollection : CostGroupCollectionBase, ICostGroupCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CostGroupCollection() : base() {}


		/// <summary>
		/// Constructor for Serializable components.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CostGroupCollection (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
		{
		  // do nothing
		}



	}
}
