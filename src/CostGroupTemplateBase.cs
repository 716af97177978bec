using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
namespace Welririx.AssetManagement.LCA
{
  /// <summary>
  /// This is the Base class for the CostGroupTemplate component
  /// Do not change this file (If there is a need to customize this component,
  /// change the CostGroupTemplate class instead.)
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
  public abstract class CostGroupTemplateBase : Welririx.Core.Business.Component, ICostGroupTemplateBase
  {
    #region Component Level Member Variables
    private CostGroupTemplateBaseData _costGroupTemplateBaseData = new CostGroupTemplateBaseData();
    #endregion

    #region Class properties

    /// <summary>
    ///CostGroupTemplate Key 
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    
    public virtual int CostGroupTemplateKey
    {
      get
      {
        
        return _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY;
      }
      set
      {
        
        bool bPropertyChanged = false;
        bool bNotifyParent = false;
        if (_costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY != value)
        {
          _costGroupTemplateBaseData.SetDirty("COSTGROUPTEMPLATEKEY");
          bPropertyChanged = true;
          IsValid = false;
          IsLoaded = false;
          bNotifyParent = true;
        }

        if (IsEmptyValue(value))
        {
          _costGroupTemplateBaseData.SetNull("COSTGROUPTEMPLATEKEY");
          _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = NullDefault.IntDefault;
        }
        else
        {
          _costGroupTemplateBaseData.SetNotNull("COSTGROUPTEMPLATEKEY");
          _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = value;
        }
        if (bNotifyParent)
        {
          NotifyParent();
        }
        if (bPropertyChanged)
        {
          InternalOnPropertyChanged("COSTGROUPTEMPLATEKEY", _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY);
        }
      }
    }
    /// <summary>
    ///Collection of CostItemTemplates belonging to a costGroupTemplate. 
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    
    public virtual ICostItemTemplateCollection CostItems
    {
      get
      {
        IComponent controlledComponent;

        Result hr = GetChild("Welririx.AssetManagement.LCA.CostItemTemplateCollection", "CostItems", out controlledComponent);
        if (hr[0].Code == (long)ResultCode.CreateNewComponent)
        {
          ((ICostItemTemplateCollectionBase)controlledComponent).CostGroupTemplate =  _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY;
        }

        return (ICostItemTemplateCollection)controlledComponent;
      }
    }
    /// <summary>
    ///Description of Cost Group Template. 
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    
    public virtual string Description
    {
      get
      {
        
        //Auto Loading....
        if (CanAutoLoad("DESCRIPTION")) LoadByKey();

        return _costGroupTemplateBaseData.DESCRIPTION;
      }
      set
      {
        
        //Auto Loading....
        if (CanAutoLoad("DESCRIPTION")) LoadByKey();

        bool bPropertyChanged = false;
        if (_costGroupTemplateBaseData.DESCRIPTION != value)
        {
          _costGroupTemplateBaseData.SetDirty("DESCRIPTION");
          bPropertyChanged = true;
        }

        if (IsEmptyValue(value))
        {
          _costGroupTemplateBaseData.SetNull("DESCRIPTION");
          _costGroupTemplateBaseData.DESCRIPTION = NullDefault.StringDefault;
        }
        else
        {
          _costGroupTemplateBaseData.SetNotNull("DESCRIPTION");
          _costGroupTemplateBaseData.DESCRIPTION = value;
        }
        if (bPropertyChanged)
        {
          InternalOnPropertyChanged("DESCRIPTION", _costGroupTemplateBaseData.DESCRIPTION);
        }
      }
    }
    /// <summary>
    ///Expiry Date of Cost Group Template. 
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    
    public virtual DateTime ExpireDate
    {
      get
      {
        
        //Auto Loading....
        if (CanAutoLoad("EXPDATE")) LoadByKey();

        return _costGroupTemplateBaseData.EXPDATE;
      }
      set
      {
        
        //Auto Loading....
        if (CanAutoLoad("EXPDATE")) LoadByKey();

        bool bPropertyChanged = false;
        if (_costGroupTemplateBaseData.EXPDATE != value)
        {
          _costGroupTemplateBaseData.SetDirty("EXPDATE");
          bPropertyChanged = true;
        }

        if (IsEmptyValue(value))
        {
          _costGroupTemplateBaseData.SetNull("EXPDATE");
          _costGroupTemplateBaseData.EXPDATE = NullDefault.DateTimeDefault;
        }
        else
        {
          _costGroupTemplateBaseData.SetNotNull("EXPDATE");
          _costGroupTemplateBaseData.EXPDATE = value;
        }
        if (bPropertyChanged)
        {
          InternalOnPropertyChanged("EXPDATE", _costGroupTemplateBaseData.EXPDATE);
        }
      }
    }
    /// <summary>
    ///Name of Cost Group Template. 
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    
    public virtual string GroupName
    {
      get
      {
        
        //Auto Loading....
        if (CanAutoLoad("GROUPNAME")) LoadByKey();

        return _costGroupTemplateBaseData.GROUPNAME;
      }
      set
      {
        
        //Auto Loading....
        if (CanAutoLoad("GROUPNAME")) LoadByKey();

        bool bPropertyChanged = false;
        if (_costGroupTemplateBaseData.GROUPNAME != value)
        {
          _costGroupTemplateBaseData.SetDirty("GROUPNAME");
          bPropertyChanged = true;
          IsValid = false;
          if(IsEmptyValue(value))
          {
            this.CostGroupTemplateKey = NullDefault.IntDefault;
          }
        }

        if (IsEmptyValue(value))
        {
          _costGroupTemplateBaseData.SetNull("GROUPNAME");
          _costGroupTemplateBaseData.GROUPNAME = NullDefault.StringDefault;
        }
        else
        {
          _costGroupTemplateBaseData.SetNotNull("GROUPNAME");
          _costGroupTemplateBaseData.GROUPNAME = value;
        }
        if (bPropertyChanged)
        {
          InternalOnPropertyChanged("GROUPNAME", _costGroupTemplateBaseData.GROUPNAME);
        }
      }
    }
    /// <summary>
    /// Determines whether entity is Effective or not
    /// </summary>
    public override bool IsEffective
    {
      get
      {
        if ((this.ExpireDate == NullDefault.DateTimeDefault) || (this.ExpireDate.Date >= System.DateTime.Now.Date))
        {
          return true;
        }
        else
        {
          return false;
        }

      }
    }

    public override string SystemLicense
    {
      get
      {
        return @"Asset Life Cycle Analysis";
      }
    }


        /// <summary>
    /// Gets the internal data store for the component.
    /// (Used internally for cloning. Shouldn't be used
    ///  by client code.)
    /// </summary>
    [ClientVisibility(ClientVisibility.VisibilityLevel.Hidden)]
    public override Welririx.Core.Business.IComponentData UnderlyingDataStore
    {
      get
      {
        return _costGroupTemplateBaseData;
      }
    }


    #endregion

    #region Constructors
    public CostGroupTemplateBase()
    {
      m_sTableName = @"CostGroupTemplate";
      KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPTEMPLATEKEY"));
      IDColumns.Add(new DBRef(m_sTableName, "GROUPNAME"));

      SetDefaultValues();
    }

    public CostGroupTemplateBase(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      m_sTableName = @"CostGroupTemplate";
      KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPTEMPLATEKEY"));
      IDColumns.Add(new DBRef(m_sTableName, "GROUPNAME"));

      SetDefaultValues();
    }

    #endregion

    #region Class Methods
    protected override Result GetTheSchemaTable(out SchemaTable oTable)
    {
      Result hr = Result.Success;

      oTable = null;
      hr = CostGroupTemplateBase.GetSchemaTable(out oTable);

      if (hr.IsSuccess)
      {
        hr = this.AppendParentClassColumnsToSchema(ref oTable);
      }

      return hr;
    }

    public override void SetDefaultValues()
    {
      _costGroupTemplateBaseData.ADDBY = NullDefault.StringDefault;
      _costGroupTemplateBaseData.ADDDTTM = NullDefault.DateTimeDefault;
      _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = NullDefault.IntDefault;
      _costGroupTemplateBaseData.DESCRIPTION = NullDefault.StringDefault;
      _costGroupTemplateBaseData.EXPDATE = NullDefault.DateTimeDefault;
      _costGroupTemplateBaseData.GROUPNAME = NullDefault.StringDefault;
      _costGroupTemplateBaseData.MODBY = NullDefault.StringDefault;
      _costGroupTemplateBaseData.MODDTTM = NullDefault.DateTimeDefault;
      base.SetDefaultValues();

    }

    /// <summary>
    /// CheckAllRequired
    /// 
    /// Check that all required properties are set.
    /// </summary>
    protected override Result CheckAllRequired()
    {
      Result hr = Result.Success;
      {
        Result hrLocal = Result.Success;
        hr = base.CheckAllRequired();
        if (this.IsNull("GROUPNAME"))
        {
          hr = hr.Add(new Result(Core.ResultSeverity.Error, 0, LoadLocalString("Component_ErrorRequired", "GroupName", "CostGroupTemplate")));
        }
      }

      return hr;
    }

    /// <summary>
    /// CheckChildrenInDatabase
    ///  INTERNAL USE ONLY
    /// Checks every child object to see if it's data is in the database yet.
    /// If not, it will attempt to save the child object.
    /// It's up to the subclasses to override this method and call this if they have child objects
    /// </summary>
    protected override Result CheckChildrenInDatabase()
    {
      Result hr = Result.Success;
      {
        Result hrLocal = Result.Success;
        hr = base.CheckChildrenInDatabase();
      }

      return hr;
    }

    /// <summary>
    /// GetDataValue:
    /// Generic method to get the value of a column value, 
    /// instead of going thru a typed property explicitly.
    /// </summary>
    /// <param name="name">column name</param>
    /// <returns>object - value of the underlying data item</returns>
    public override object GetDataValue(string name)
    {
      object oDataValue = null;
      switch (name.ToUpper())
      {
        case "ADDBY":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.ADDBY;
            break;
          }
        case "ADDDTTM":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.ADDDTTM;
            break;
          }
        case "COSTGROUPTEMPLATEKEY":
          {
            oDataValue = _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY;
            break;
          }
        case "DESCRIPTION":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.DESCRIPTION;
            break;
          }
        case "EXPDATE":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.EXPDATE;
            break;
          }
        case "GROUPNAME":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.GROUPNAME;
            break;
          }
        case "MODBY":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.MODBY;
            break;
          }
        case "MODDTTM":
          {
        if (CanAutoLoad(name)) LoadByKey();
            oDataValue = _costGroupTemplateBaseData.MODDTTM;
            break;
          }
        default:
          {
            oDataValue = base.GetDataValue(name);
            break;
          }
      }
      return oDataValue;
    }

    /// <summary>
    /// GetFKRelationships:
    ///  - For each FK in this object's SchemaTable, get
    ///  the associated Relationship in the db's RelationPool
    ///  and place it into the table's collection.
    /// </summary>
    /// <param name="oFKRelationships">The DB's relation pool</param>
    public static Result GetFKRelationships( ref Welririx.Core.Data.RelationPool oFKRelationships)
    {
      Welririx.Core.Result hr = Result.Success;

      return hr;
    }

    public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
    {
      Core.Result hr = Result.Success;

      if (m_SchemaTable == null)
    {
      lock (m_SchemaTableSync)
    {
      if (m_SchemaTable == null)
        {
          oTable = new SchemaTable();
          oTable.Name = "CostGroupTemplate";
          oTable.Owner = "AssetManagement_LCA";
          oTable.CommonID = "CostGroupTemplate";
          oTable.ProductFamily = "AssetManagement.LCA";
          oTable.HasNullRec = true;
          oTable.Moniker = "Welririx.AssetManagement.LCA.CostGroupTemplate";
          oTable.TableType = Core.Data.TableType.Object;
          
          // ADDBY
          SchemaColumn c_ADDBY = new SchemaColumn();
          c_ADDBY.Name = "ADDBY";
          c_ADDBY.CommonID = "AddedBy";
          c_ADDBY.DataType = "V";
          c_ADDBY.ParentObject = oTable;
          c_ADDBY.Length = 30;
          c_ADDBY.UseSearchOrder = 0;
          c_ADDBY.ShowSearchOrder = 0;
          c_ADDBY.DefaultValue = "";
          c_ADDBY.HasCheckConstraint = false;
          oTable.Columns.Add("ADDBY", c_ADDBY);
          
          // ADDDTTM
          SchemaColumn c_ADDDTTM = new SchemaColumn();
          c_ADDDTTM.Name = "ADDDTTM";
          c_ADDDTTM.CommonID = "AddedDateTime";
          c_ADDDTTM.DataType = "T";
          c_ADDDTTM.ParentObject = oTable;
          c_ADDDTTM.Length = 0;
          c_ADDDTTM.UseSearchOrder = 0;
          c_ADDDTTM.ShowSearchOrder = 0;
          c_ADDDTTM.DefaultValue = @"GETDATE()";
          c_ADDDTTM.HasCheckConstraint = false;
          oTable.Columns.Add("ADDDTTM", c_ADDDTTM);
          
          // COSTGROUPTEMPLATEKEY
          SchemaColumn c_COSTGROUPTEMPLATEKEY = new SchemaColumn();
          c_COSTGROUPTEMPLATEKEY.Name = "COSTGROUPTEMPLATEKEY";
          c_COSTGROUPTEMPLATEKEY.CommonID = "CostGroupTemplateKey";
          c_COSTGROUPTEMPLATEKEY.DataType = "I";
          c_COSTGROUPTEMPLATEKEY.ParentObject = oTable;
          c_COSTGROUPTEMPLATEKEY.Length = 0;
          c_COSTGROUPTEMPLATEKEY.UseSearchOrder = 0;
          c_COSTGROUPTEMPLATEKEY.ShowSearchOrder = 0;
          c_COSTGROUPTEMPLATEKEY.DefaultValue = "";
          c_COSTGROUPTEMPLATEKEY.HasCheckConstraint = false;
          c_COSTGROUPTEMPLATEKEY.Key = "PRIMARY";
          c_COSTGROUPTEMPLATEKEY.RefTable = "ZEQ_CostGroupTemplate";
          oTable.PrimaryKeyColl.Add("COSTGROUPTEMPLATEKEY");
              
          oTable.Columns.Add("COSTGROUPTEMPLATEKEY", c_COSTGROUPTEMPLATEKEY);
          
          // DESCRIPTION
          SchemaColumn c_DESCRIPTION = new SchemaColumn();
          c_DESCRIPTION.Name = "DESCRIPTION";
          c_DESCRIPTION.CommonID = "Description";
          c_DESCRIPTION.DataType = "V";
          c_DESCRIPTION.ParentObject = oTable;
          c_DESCRIPTION.Length = 300;
          c_DESCRIPTION.UseSearchOrder = 2;
          c_DESCRIPTION.ShowSearchOrder = 2;
          c_DESCRIPTION.DefaultValue = "";
          c_DESCRIPTION.HasCheckConstraint = false;
          oTable.Columns.Add("DESCRIPTION", c_DESCRIPTION);
          
          // EXPDATE
          SchemaColumn c_EXPDATE = new SchemaColumn();
          c_EXPDATE.Name = "EXPDATE";
          c_EXPDATE.CommonID = "ExpireDate";
          c_EXPDATE.DataType = "T";
          c_EXPDATE.ParentObject = oTable;
          c_EXPDATE.Length = 0;
          c_EXPDATE.UseSearchOrder = 0;
          c_EXPDATE.ShowSearchOrder = 0;
          c_EXPDATE.DefaultValue = "";
          c_EXPDATE.HasCheckConstraint = false;
          oTable.Columns.Add("EXPDATE", c_EXPDATE);
          
          // GROUPNAME
          SchemaColumn c_GROUPNAME = new SchemaColumn();
          c_GROUPNAME.Name = "GROUPNAME";
          c_GROUPNAME.CommonID = "GroupName";
          c_GROUPNAME.DataType = "V";
          c_GROUPNAME.ParentObject = oTable;
          c_GROUPNAME.Length = 60;
          c_GROUPNAME.UseSearchOrder = 1;
          c_GROUPNAME.ShowSearchOrder = 1;
          c_GROUPNAME.DefaultValue = "";
          c_GROUPNAME.HasCheckConstraint = false;
          c_GROUPNAME.Key = "UNIQUE";
          oTable.UniqueConstraintColl.Add("GroupName");
          
          oTable.Columns.Add("GROUPNAME", c_GROUPNAME);
          
          // MODBY
          SchemaColumn c_MODBY = new SchemaColumn();
          c_MODBY.Name = "MODBY";
          c_MODBY.CommonID = "LastModifiedBy";
          c_MODBY.DataType = "V";
          c_MODBY.ParentObject = oTable;
          c_MODBY.Length = 30;
          c_MODBY.UseSearchOrder = 0;
          c_MODBY.ShowSearchOrder = 0;
          c_MODBY.DefaultValue = "";
          c_MODBY.HasCheckConstraint = false;
          oTable.Columns.Add("MODBY", c_MODBY);
          
          // MODDTTM
          SchemaColumn c_MODDTTM = new SchemaColumn();
          c_MODDTTM.Name = "MODDTTM";
          c_MODDTTM.CommonID = "LastModifiedDateTime";
          c_MODDTTM.DataType = "T";
          c_MODDTTM.ParentObject = oTable;
          c_MODDTTM.Length = 0;
          c_MODDTTM.UseSearchOrder = 0;
          c_MODDTTM.ShowSearchOrder = 0;
          c_MODDTTM.DefaultValue = "";
          c_MODDTTM.HasCheckConstraint = false;
          oTable.Columns.Add("MODDTTM", c_MODDTTM);
          
          m_SchemaTable = oTable;
        }
      }     
    }    
    
      oTable = m_SchemaTable;
    return hr;
  }

    public static string GetTableNameOfChildCollection(string sFKCommonID)
    {
      if (sFKCommonID.CompareTo("CostItems") == 0) return "AssetManagement.LCA.CostItemTemplate";
      return null;
    }

    /// <summary>
    /// SetDataValue:
    /// Generic method to set the value of an underlying column
    /// explicitly.
    /// </summary>
    /// <param name="name">column name</param>
    /// <param name="value">column value to set (can be null to clear)</param>
    public override Result SetDataValue(string name, object value)
    {
      Result hr = Result.Success;
      switch (name.ToUpper())
      {
        case "ADDBY":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.String)
            {
              if ((string)value != _costGroupTemplateBaseData.ADDBY)
              {
                _costGroupTemplateBaseData.SetDirty("ADDBY");
                _costGroupTemplateBaseData.ADDBY = (string)value;
                InternalOnPropertyChanged("ADDBY", _costGroupTemplateBaseData.ADDBY);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("ADDBY"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("ADDBY"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
            }
            break;
          }
        case "ADDDTTM":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.DateTime)
            {
              if ((System.DateTime)value != _costGroupTemplateBaseData.ADDDTTM)
              {
                _costGroupTemplateBaseData.SetDirty("ADDDTTM");
                _costGroupTemplateBaseData.ADDDTTM = (DateTime)value;
                InternalOnPropertyChanged("ADDDTTM", _costGroupTemplateBaseData.ADDDTTM);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("ADDDTTM"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("ADDDTTM"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
            }
            break;
          }
        case "COSTGROUPTEMPLATEKEY":
          {
            if (value is System.Int32)
            {
              if ((int)value != _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY)
              {
                _costGroupTemplateBaseData.SetDirty("COSTGROUPTEMPLATEKEY");
                IsValid = false;
                IsLoaded = false;
                _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = (int)value;
                NotifyParent();
                InternalOnPropertyChanged("COSTGROUPTEMPLATEKEY", _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("COSTGROUPTEMPLATEKEY"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("COSTGROUPTEMPLATEKEY"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
            }
            break;
          }
        case "DESCRIPTION":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.String)
            {
              if ((string)value != _costGroupTemplateBaseData.DESCRIPTION)
              {
                _costGroupTemplateBaseData.SetDirty("DESCRIPTION");
                _costGroupTemplateBaseData.DESCRIPTION = (string)value;
                InternalOnPropertyChanged("DESCRIPTION", _costGroupTemplateBaseData.DESCRIPTION);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("DESCRIPTION"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("DESCRIPTION"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
            }
            break;
          }
        case "EXPDATE":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.DateTime)
            {
              if ((System.DateTime)value != _costGroupTemplateBaseData.EXPDATE)
              {
                _costGroupTemplateBaseData.SetDirty("EXPDATE");
                _costGroupTemplateBaseData.EXPDATE = (DateTime)value;
                InternalOnPropertyChanged("EXPDATE", _costGroupTemplateBaseData.EXPDATE);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("EXPDATE"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("EXPDATE"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
            }
            break;
          }
        case "GROUPNAME":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.String)
            {
              if ((string)value != _costGroupTemplateBaseData.GROUPNAME)
              {
                _costGroupTemplateBaseData.SetDirty("GROUPNAME");
                IsValid = false;
                _costGroupTemplateBaseData.GROUPNAME = (string)value;
                InternalOnPropertyChanged("GROUPNAME", _costGroupTemplateBaseData.GROUPNAME);
                if(IsEmptyValue(value))
                {
                  SetDataValue("COSTGROUPTEMPLATEKEY", NullDefault.IntDefault);
                }
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("GROUPNAME"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("GROUPNAME"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
            }
            break;
          }
        case "MODBY":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.String)
            {
              if ((string)value != _costGroupTemplateBaseData.MODBY)
              {
                _costGroupTemplateBaseData.SetDirty("MODBY");
                _costGroupTemplateBaseData.MODBY = (string)value;
                InternalOnPropertyChanged("MODBY", _costGroupTemplateBaseData.MODBY);
              }

              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("MODBY"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("MODBY"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
            }
            break;
          }
        case "MODDTTM":
          {
        if (CanAutoLoad(name)) LoadByKey();
            if (value is System.DateTime)
            {
              if ((System.DateTime)value != _costGroupTemplateBaseData.MODDTTM)
              {
                _costGroupTemplateBaseData.SetDirty("MODDTTM");
                _costGroupTemplateBaseData.MODDTTM = (DateTime)value;
                InternalOnPropertyChanged("MODDTTM", _costGroupTemplateBaseData.MODDTTM);
              }
              if (IsEmptyValue(value))
              {
                _costGroupTemplateBaseData.SetNull("MODDTTM"); 
              }
              else
              {
                _costGroupTemplateBaseData.SetNotNull("MODDTTM"); 
              }
            }
            else
            {
              hr = new Result(ResultSeverity.Warning, 0, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
            }
            break;
          }
        default:
          {
            hr = base.SetDataValue(name, value);
            break;
           }
      }
      return hr;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CostGroupTemplateBaseData : ComponentData<CostGroupTemplateBaseData>
    {
        /// <summary>
        ///ADDBY
        /// </summary>
        public string ADDBY;
        /// <summary>
        ///ADDDTTM
        /// </summary>
        public System.DateTime ADDDTTM;
        /// <summary>
        ///Cost Group Template Key 
        ///PK
        /// </summary>
        public int COSTGROUPTEMPLATEKEY;
        /// <summary>
        ///Description of Cost Group Template. 
        /// </summary>
        public string DESCRIPTION;
        /// <summary>
        ///Expiry Date of Cost Group Template. 
        /// </summary>
        public System.DateTime EXPDATE;
        /// <summary>
        ///Name of Cost Group Template. 
        ///AK1
        /// </summary>
        public string GROUPNAME;
        /// <summary>
        ///MODBY
        /// </summary>
        public string MODBY;
        /// <summary>
        ///MODDTTM
        /// </summary>
        public System.DateTime MODDTTM;

        public CostGroupTemplateBaseData() : base(8) { }

        public override int GetColumnIndex(string name)
        {
            switch (name.ToUpper())
            {
            case "ADDBY":
                return 0;
            case "ADDDTTM":
                return 1;
            case "COSTGROUPTEMPLATEKEY":
                return 2;
            case "DESCRIPTION":
                return 3;
            case "EXPDATE":
                return 4;
            case "GROUPNAME":
                return 5;
            case "MODBY":
                return 6;
            case "MODDTTM":
                return 7;
            default:
              break;
            }
            return -1;
    }

        protected override void Copy(CostGroupTemplateBaseData  from, CostGroupTemplateBaseData to)
        {
            to.ADDBY = from.ADDBY;
            to.ADDDTTM = from.ADDDTTM;
            to.COSTGROUPTEMPLATEKEY = from.COSTGROUPTEMPLATEKEY;
            to.DESCRIPTION = from.DESCRIPTION;
            to.EXPDATE = from.EXPDATE;
            to.GROUPNAME = from.GROUPNAME;
            to.MODBY = from.MODBY;
            to.MODDTTM = from.MODDTTM;
        }
    }

    #region Static Fields
    protected static SchemaTable m_SchemaTable = null;
    private static object m_SchemaTableSync = new object();
    #endregion

    #endregion
  }

}
