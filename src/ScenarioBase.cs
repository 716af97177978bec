using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using Welririx.Core.Business;

using Welririx.AssetManagement.LCA;

namespace Welririx.AssetManagement.LCA
{
// Generated from component 'Scenario'
[GeneratedCode("Sample Vendor Codegen Rev 8.4.0.0", "8.4.0.0")]
public abstract class ScenarioBase : Welririx.Core.Business.Component, IScenarioBase, Welririx.Core.Business.ITransactable, Welririx.Core.Business.IStateManager
{
    [GeneratedCode("Sample Vendor Codegen Rev 8.4.0.0", "8.4.0.0")]
    public class ScenarioBaseData : Welririx.Core.Business.ComponentData<ScenarioBaseData>
    {
        public string ADDBY;
        public System.DateTime ADDDTTM;
        public int ANALYSISKEY;
        public decimal DEFCSTINC;
        public string DESCRIPTION;
        public decimal DISCOUNTRATE;
        public string MODBY;
        public System.DateTime MODDTTM;
        public int NPVYEAR;
        public int SCENARIOKEY;
        public string SCENARIONAME;
        public int SCENARIOYEARS;
        public int STARTYEAR;

        public ScenarioBaseData()
            : base( 13)
        {
        }
        
        protected override void Copy(ScenarioBaseData from, ScenarioBaseData to)
        {
            to.ADDBY = from.ADDBY;
            to.ADDDTTM = from.ADDDTTM;
            to.ANALYSISKEY = from.ANALYSISKEY;
            to.DEFCSTINC = from.DEFCSTINC;
            to.DESCRIPTION = from.DESCRIPTION;
            to.DISCOUNTRATE = from.DISCOUNTRATE;
            to.MODBY = from.MODBY;
            to.MODDTTM = from.MODDTTM;
            to.NPVYEAR = from.NPVYEAR;
            to.SCENARIOKEY = from.SCENARIOKEY;
            to.SCENARIONAME = from.SCENARIONAME;
            to.SCENARIOYEARS = from.SCENARIOYEARS;
            to.STARTYEAR = from.STARTYEAR;
        }

        public override int GetColumnIndex(string name)
        {
            int retValue = -1;
            switch (name.ToUpper()) {
            case "ADDBY": retValue = 0; break;
            case "ADDDTTM": retValue = 1; break;
            case "ANALYSISKEY": retValue = 2; break;
            case "DEFCSTINC": retValue = 3; break;
            case "DESCRIPTION": retValue = 4; break;
            case "DISCOUNTRATE": retValue = 5; break;
            case "MODBY": retValue = 6; break;
            case "MODDTTM": retValue = 7; break;
            case "NPVYEAR": retValue = 8; break;
            case "SCENARIOKEY": retValue = 9; break;
            case "SCENARIONAME": retValue = 10; break;
            case "SCENARIOYEARS": retValue = 11; break;
            case "STARTYEAR": retValue = 12; break;
            }
            return retValue;
        }
    }

    private static Object m_SchemaTableSync = new Object();
    protected static SchemaTable m_SchemaTable;
    private ScenarioBaseData _scenarioBaseData = new ScenarioBaseData();

    #region Constructors

    public ScenarioBase()
    {
        m_sTableName = "Scenario";
        KeyColumns.Add(new DBRef(m_sTableName, "SCENARIOKEY"));
        ParentLinkages.Add(new DBParentLinkage("ANALYSISKEY", "ANALYSISKEY", "LCAnalysis"));
        SetDefaultValues();
    }

    public ScenarioBase(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        m_sTableName = "Scenario";
        KeyColumns.Add(new DBRef(m_sTableName, "SCENARIOKEY"));
        ParentLinkages.Add(new DBParentLinkage("ANALYSISKEY", "ANALYSISKEY", "LCAnalysis"));
        SetDefaultValues();
    }

    #endregion
    
    #region Properties

    public virtual ILifeCycleAnalysis Analysis
    {
      get {
        if (CanAutoLoad("ANALYSISKEY"))
          LoadByKey();
        
        Result rslt = null;
        IComponent component = null;
        // If value is null then 1
        if (_scenarioBaseData.ANALYSISKEY == NullDefault.IntDefault)
        {
          _scenarioBaseData.ANALYSISKEY = 1;
          _scenarioBaseData.SetNotNull("ANALYSISKEY");
        }

        rslt = GetChild("Welririx.AssetManagement.LCA.LifeCycleAnalysis", "Analysis", ref component, true);
              
        // If nothing returned then must be default component so create new default
        if ((rslt[0].Code == (long)ResultCode.CreateNewComponent))
          ((ILifeCycleAnalysisBase)component).AnalysisKey = _scenarioBaseData.ANALYSISKEY;
        else if (component != null ) {
          _scenarioBaseData.ANALYSISKEY = ((ILifeCycleAnalysisBase)component).AnalysisKey;
                  InternalOnPropertyChanged("ANALYSISKEY", _scenarioBaseData.ANALYSISKEY);
          }
        return (ILifeCycleAnalysis)component;
        }
      set {
        if (CanAutoLoad("ANALYSISKEY"))
          LoadByKey();

        bool bChanged = false;
        if ((value == null && _scenarioBaseData.ANALYSISKEY != NullDefault.IntDefault) || (value != null && _scenarioBaseData.ANALYSISKEY != ((ILifeCycleAnalysisBase)value).AnalysisKey)) {
          _scenarioBaseData.SetDirty("ANALYSISKEY");
          bChanged = true;
          }
            
        // If being set to null or the default instance
        if (value == null || ((ILifeCycleAnalysisBase)value).AnalysisKey == 0)
        {
          // Remove child from child list
          RemoveChild("Welririx.AssetManagement.LCA.LifeCycleAnalysis", "Analysis");
          // Set association to default value
          _scenarioBaseData.ANALYSISKEY = 1;
        }
        else
        {
          // Set this object to be child of passed object, and the passed object
          // to be refered to by this object
          SetChild("Welririx.AssetManagement.LCA.LifeCycleAnalysis", "Analysis", value);
          _scenarioBaseData.ANALYSISKEY = ((ILifeCycleAnalysisBase)value).AnalysisKey;
        }
        _scenarioBaseData.SetNotNull("ANALYSISKEY");

        if (bChanged) 
            InternalOnPropertyChanged("ANALYSISKEY", _scenarioBaseData.ANALYSISKEY);
        }
    }

    public virtual Welririx.AssetManagement.LCA.ICostGroupCollection CostGroups 
    {
      get {
        IComponent component;
        Result rslt = GetChild("Welririx.AssetManagement.LCA.CostGroupCollection", "CostGroups", out component);
        if ((rslt[0].Code == (long)ResultCode.CreateNewComponent))
          ((ICostGroupCollectionBase)component).Scenario = _scenarioBaseData.SCENARIOKEY;
        return (Welririx.AssetManagement.LCA.ICostGroupCollection) component;
        }
    }

    public virtual decimal DefaultCostIncrease 
    {
        get {
            if (CanAutoLoad("DEFCSTINC"))
                LoadByKey();

            return _scenarioBaseData.DEFCSTINC;
            }
        set {
            if (CanAutoLoad("DEFCSTINC"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.DEFCSTINC != value) { _scenarioBaseData.SetDirty("DEFCSTINC"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("DEFCSTINC"); _scenarioBaseData.DEFCSTINC = NullDefault.DecimalDefault; }
            else { _scenarioBaseData.SetNotNull("DEFCSTINC"); _scenarioBaseData.DEFCSTINC = value; }

            if (bChanged) 
                InternalOnPropertyChanged("DEFCSTINC", _scenarioBaseData.DEFCSTINC);
            }
    }

    public virtual string Description 
    {
        get {
            if (CanAutoLoad("DESCRIPTION"))
                LoadByKey();

            return _scenarioBaseData.DESCRIPTION;
            }
        set {
            if (CanAutoLoad("DESCRIPTION"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.DESCRIPTION != value) { _scenarioBaseData.SetDirty("DESCRIPTION"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("DESCRIPTION"); _scenarioBaseData.DESCRIPTION = NullDefault.StringDefault; }
            else { _scenarioBaseData.SetNotNull("DESCRIPTION"); _scenarioBaseData.DESCRIPTION = value; }

            if (bChanged) 
                InternalOnPropertyChanged("DESCRIPTION", _scenarioBaseData.DESCRIPTION);
            }
    }

    public virtual decimal DiscountRate 
    {
        get {
            if (CanAutoLoad("DISCOUNTRATE"))
                LoadByKey();

            return _scenarioBaseData.DISCOUNTRATE;
            }
        set {
            if (CanAutoLoad("DISCOUNTRATE"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.DISCOUNTRATE != value) { _scenarioBaseData.SetDirty("DISCOUNTRATE"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("DISCOUNTRATE"); _scenarioBaseData.DISCOUNTRATE = NullDefault.DecimalDefault; }
            else { _scenarioBaseData.SetNotNull("DISCOUNTRATE"); _scenarioBaseData.DISCOUNTRATE = value; }

            if (bChanged) 
                InternalOnPropertyChanged("DISCOUNTRATE", _scenarioBaseData.DISCOUNTRATE);
            }
    }

    public virtual int NPVYear 
    {
        get {
            if (CanAutoLoad("NPVYEAR"))
                LoadByKey();

            return _scenarioBaseData.NPVYEAR;
            }
        set {
            if (CanAutoLoad("NPVYEAR"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.NPVYEAR != value) { _scenarioBaseData.SetDirty("NPVYEAR"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("NPVYEAR"); _scenarioBaseData.NPVYEAR = NullDefault.IntDefault; }
            else { _scenarioBaseData.SetNotNull("NPVYEAR"); _scenarioBaseData.NPVYEAR = value; }

            if (bChanged) 
                InternalOnPropertyChanged("NPVYEAR", _scenarioBaseData.NPVYEAR);
            }
    }

    public virtual int ScenarioKey 
    {
        get {
            return _scenarioBaseData.SCENARIOKEY;
            }
        set {
            bool bTriggerNotify = false, bChanged = false;

            if (_scenarioBaseData.SCENARIOKEY != value) { _scenarioBaseData.SetDirty("SCENARIOKEY"); bChanged = true; IsValid = false; IsLoaded = false; bTriggerNotify = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("SCENARIOKEY"); _scenarioBaseData.SCENARIOKEY = NullDefault.IntDefault; }
            else { _scenarioBaseData.SetNotNull("SCENARIOKEY"); _scenarioBaseData.SCENARIOKEY = value; }

            if (bTriggerNotify) 
                NotifyParent();
            if (bChanged) 
                InternalOnPropertyChanged("SCENARIOKEY", _scenarioBaseData.SCENARIOKEY);
            }
    }

    public virtual string ScenarioName 
    {
        get {
            if (CanAutoLoad("SCENARIONAME"))
                LoadByKey();

            return _scenarioBaseData.SCENARIONAME;
            }
        set {
            if (CanAutoLoad("SCENARIONAME"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.SCENARIONAME != value) { _scenarioBaseData.SetDirty("SCENARIONAME"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("SCENARIONAME"); _scenarioBaseData.SCENARIONAME = NullDefault.StringDefault; }
            else { _scenarioBaseData.SetNotNull("SCENARIONAME"); _scenarioBaseData.SCENARIONAME = value; }

            if (bChanged) 
                InternalOnPropertyChanged("SCENARIONAME", _scenarioBaseData.SCENARIONAME);
            }
    }

    public virtual int ScenarioYears 
    {
        get {
            if (CanAutoLoad("SCENARIOYEARS"))
                LoadByKey();

            return _scenarioBaseData.SCENARIOYEARS;
            }
        set {
            if (CanAutoLoad("SCENARIOYEARS"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.SCENARIOYEARS != value) { _scenarioBaseData.SetDirty("SCENARIOYEARS"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("SCENARIOYEARS"); _scenarioBaseData.SCENARIOYEARS = NullDefault.IntDefault; }
            else { _scenarioBaseData.SetNotNull("SCENARIOYEARS"); _scenarioBaseData.SCENARIOYEARS = value; }

            if (bChanged) 
                InternalOnPropertyChanged("SCENARIOYEARS", _scenarioBaseData.SCENARIOYEARS);
            }
    }

    public virtual int StartYear 
    {
        get {
            if (CanAutoLoad("STARTYEAR"))
                LoadByKey();

            return _scenarioBaseData.STARTYEAR;
            }
        set {
            if (CanAutoLoad("STARTYEAR"))
                LoadByKey();

            bool bChanged = false;

            if (_scenarioBaseData.STARTYEAR != value) { _scenarioBaseData.SetDirty("STARTYEAR"); bChanged = true; }
            if (Component.IsEmptyValue(value)) { _scenarioBaseData.SetNull("STARTYEAR"); _scenarioBaseData.STARTYEAR = NullDefault.IntDefault; }
            else { _scenarioBaseData.SetNotNull("STARTYEAR"); _scenarioBaseData.STARTYEAR = value; }

            if (bChanged) 
                InternalOnPropertyChanged("STARTYEAR", _scenarioBaseData.STARTYEAR);
            }
    }

    public override string SystemLicense { get { return "Asset Life Cycle Analysis";} }
    [ClientVisibility(ClientVisibility.VisibilityLevel.RestrictedFramework)]
    public override IComponentData UnderlyingDataStore { get {return _scenarioBaseData;} }


    #endregion

    #region Methods

    protected override Result CheckAllRequired ()
    {
        Result retValue = Result.Success;

        retValue = base.CheckAllRequired();
        if (IsNull("SCENARIONAME"))
            retValue = retValue.Add(new Result(597144246636117, ResultSeverity.ValidationError, LoadLocalString("Component_ErrorRequired", "ScenarioName", "Scenario")));

        return retValue;
    }

    protected override Result CheckChildrenInDatabase ()
    {
        Result retValue = Result.Success;
        Result theseResults = Result.Success;

        retValue = base.CheckChildrenInDatabase();
        if(Analysis != null)
        {
            theseResults = Analysis.CheckInDatabase();
            if(!(theseResults.IsSuccess))
            {
                retValue = retValue.Add(new Result(597144246636118, ResultSeverity.ValidationError, LoadLocalString("Component_ErrorInvalidRecord", "Analysis")));
                retValue = retValue.Add(theseResults);
            }
            // If the attribute is dirty then the value has been changed
            else if (IsDirty("ANALYSISKEY") && !Analysis.IsEffective && ((IReadOnlyComponent)Analysis).IsLoaded)
                retValue = retValue.Add(new Result(ResultData.COMPONENT_NOTEFFECTIVE, ResultSeverity.ValidationError, LoadLocalString("Component_ErrorNotEffective", "Analysis")));
            else
                Analysis = Analysis;
        }

        return retValue;
    }

    public override object GetDataValue(string name) {
       object value = null;
       switch(name.ToUpper()){
           case "ADDBY":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.ADDBY;
               break;
           case "ADDDTTM":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.ADDDTTM;
               break;
           case "ANALYSISKEY":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.ANALYSISKEY;
               break;
           case "DEFCSTINC":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.DEFCSTINC;
               break;
           case "DESCRIPTION":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.DESCRIPTION;
               break;
           case "DISCOUNTRATE":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.DISCOUNTRATE;
               break;
           case "MODBY":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.MODBY;
               break;
           case "MODDTTM":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.MODDTTM;
               break;
           case "NPVYEAR":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.NPVYEAR;
               break;
           case "SCENARIOKEY":
               value = _scenarioBaseData.SCENARIOKEY;
               break;
           case "SCENARIONAME":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.SCENARIONAME;
               break;
           case "SCENARIOYEARS":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.SCENARIOYEARS;
               break;
           case "STARTYEAR":
               if (CanAutoLoad(name))
                   LoadByKey();
               value = _scenarioBaseData.STARTYEAR;
               break;
           default:
               value = base.GetDataValue(name);
               break;
           }
       return value;
       }

    public static Result GetFKRelationships( ref RelationPool oFKRelationships)
    {
        Result result = Result.Success;
        if (!oFKRelationships.ContainsKey("FK_LCA_SCENARIO1"))
        {
            CRelation rltn = new CRelation();
            rltn.Name = "FK_LCA_SCENARIO";
            rltn.FromProdFamAndTable = "AssetManagement.LCA.Scenario";
            rltn.FromKey = "ANALYSISKEY";
            rltn.ToProdFamAndTable = "AssetManagement.LCA.LCAnalysis";
            rltn.ToKey = "ANALYSISKEY";
            rltn.CommonID = "Scenarios";
            oFKRelationships.Add("FK_LCA_SCENARIO1", rltn);
        }
        return result;
    }

    public static Result GetSchemaTable( out SchemaTable oTable)
    {
        Result result = Result.Success;

        if (m_SchemaTable == null)
        {
            lock (m_SchemaTableSync)
            {
                if (m_SchemaTable == null)
                {
                    oTable = new SchemaTable();
                    oTable.Name = "Scenario";
                    oTable.Owner = "AssetManagement_LCA";
                    oTable.CommonID = "Scenario";
                    oTable.ProductFamily = "AssetManagement.LCA";
                    oTable.HasNullRec = true;
                    oTable.Moniker = "Welririx.AssetManagement.LCA.Scenario";
                    oTable.TableType = TableType.general;
   
                    SchemaColumn oSchemaColumn;
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "ADDBY";
                    oSchemaColumn.CommonID = "AddedBy";
                    oSchemaColumn.DataType = "V";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 30;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("ADDBY", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "ADDDTTM";
                    oSchemaColumn.CommonID = "AddedDateTime";
                    oSchemaColumn.DataType = "T";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"GETDATE()";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("ADDDTTM", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "ANALYSISKEY";
                    oSchemaColumn.CommonID = "Analysis";
                    oSchemaColumn.DataType = "I";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"1";
                    oSchemaColumn.HasCheckConstraint = false;
                    oSchemaColumn.FKey = "AssetManagement.LCA.LCAnalysis";
                    oSchemaColumn.FKeyAsCommonID = "AssetManagement.LCA.LifeCycleAnalysis";
                    oSchemaColumn.FKeyColName = "ANALYSISKEY";
                    oTable.Columns.Add("ANALYSISKEY", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "DEFCSTINC";
                    oSchemaColumn.CommonID = "DefaultCostIncrease";
                    oSchemaColumn.DataType = "D";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"0";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("DEFCSTINC", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "DESCRIPTION";
                    oSchemaColumn.CommonID = "Description";
                    oSchemaColumn.DataType = "V";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 300;
                    oSchemaColumn.UseSearchOrder = 2;
                    oSchemaColumn.ShowSearchOrder = 2;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("DESCRIPTION", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "DISCOUNTRATE";
                    oSchemaColumn.CommonID = "DiscountRate";
                    oSchemaColumn.DataType = "D";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"0";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("DISCOUNTRATE", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "MODBY";
                    oSchemaColumn.CommonID = "LastModifiedBy";
                    oSchemaColumn.DataType = "V";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 30;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("MODBY", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "MODDTTM";
                    oSchemaColumn.CommonID = "LastModifiedDateTime";
                    oSchemaColumn.DataType = "T";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("MODDTTM", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "NPVYEAR";
                    oSchemaColumn.CommonID = "NPVYear";
                    oSchemaColumn.DataType = "I";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("NPVYEAR", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "SCENARIOKEY";
                    oSchemaColumn.CommonID = "ScenarioKey";
                    oSchemaColumn.DataType = "I";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oSchemaColumn.Key = "PRIMARY";
                    oSchemaColumn.RefTable = "ZEQ_Scenario";
                    oTable.PrimaryKeyColl.Add("SCENARIOKEY");
                    oTable.Columns.Add("SCENARIOKEY", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "SCENARIONAME";
                    oSchemaColumn.CommonID = "ScenarioName";
                    oSchemaColumn.DataType = "V";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 60;
                    oSchemaColumn.UseSearchOrder = 1;
                    oSchemaColumn.ShowSearchOrder = 1;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("SCENARIONAME", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "SCENARIOYEARS";
                    oSchemaColumn.CommonID = "ScenarioYears";
                    oSchemaColumn.DataType = "I";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"0";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("SCENARIOYEARS", oSchemaColumn);
                    oSchemaColumn = new SchemaColumn();
                    oSchemaColumn.Name = "STARTYEAR";
                    oSchemaColumn.CommonID = "StartYear";
                    oSchemaColumn.DataType = "I";
                    oSchemaColumn.ParentObject = oTable;
                    oSchemaColumn.Length = 0;
                    oSchemaColumn.UseSearchOrder = 0;
                    oSchemaColumn.ShowSearchOrder = 0;
                    oSchemaColumn.DefaultValue = @"";
                    oSchemaColumn.HasCheckConstraint = false;
                    oTable.Columns.Add("STARTYEAR", oSchemaColumn);
                    m_SchemaTable = oTable;

                }
            }
        }
        oTable = m_SchemaTable;
        return result;
        }

    public static string GetTableNameOfChildCollection(string sFKCommonID)
    {
        if (sFKCommonID.CompareTo("CostGroups") == 0)
            return "AssetManagement.LCA.CostGroup";

        if (sFKCommonID.CompareTo("CostGroups") == 0)
            return "AssetManagement.LCA.CostGroup";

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

    public override Result SetDataValue(string name, object value)
    {
       Result retValue = Result.Success;
       switch (name.ToUpper()){
           case "ADDBY":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is string){
                   if ((string)value != _scenarioBaseData.ADDBY) { _scenarioBaseData.SetDirty("ADDBY"); _scenarioBaseData.ADDBY = (string)value; InternalOnPropertyChanged("ADDBY", _scenarioBaseData.ADDBY); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("ADDBY");
                   else _scenarioBaseData.SetNotNull("ADDBY");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
               break;
           case "ADDDTTM":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is System.DateTime){
                   if ((System.DateTime)value != _scenarioBaseData.ADDDTTM) { _scenarioBaseData.SetDirty("ADDDTTM"); _scenarioBaseData.ADDDTTM = (System.DateTime)value; InternalOnPropertyChanged("ADDDTTM", _scenarioBaseData.ADDDTTM); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("ADDDTTM");
                   else _scenarioBaseData.SetNotNull("ADDDTTM");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
               break;
           case "ANALYSISKEY":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is int ){
                   if ((int)value != _scenarioBaseData.ANALYSISKEY) { _scenarioBaseData.SetDirty("ANALYSISKEY"); _scenarioBaseData.ANALYSISKEY = (int)value; InternalOnPropertyChanged("ANALYSISKEY", _scenarioBaseData.ANALYSISKEY); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("ANALYSISKEY");
                   else _scenarioBaseData.SetNotNull("ANALYSISKEY");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
               break;
           case "DEFCSTINC":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is decimal ){
                   if ((decimal)value != _scenarioBaseData.DEFCSTINC) { _scenarioBaseData.SetDirty("DEFCSTINC"); _scenarioBaseData.DEFCSTINC = (decimal)value; InternalOnPropertyChanged("DEFCSTINC", _scenarioBaseData.DEFCSTINC); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("DEFCSTINC");
                   else _scenarioBaseData.SetNotNull("DEFCSTINC");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Decimal", Convert.ToString(value)));
               break;
           case "DESCRIPTION":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is string){
                   if ((string)value != _scenarioBaseData.DESCRIPTION) { _scenarioBaseData.SetDirty("DESCRIPTION"); _scenarioBaseData.DESCRIPTION = (string)value; InternalOnPropertyChanged("DESCRIPTION", _scenarioBaseData.DESCRIPTION); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("DESCRIPTION");
                   else _scenarioBaseData.SetNotNull("DESCRIPTION");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
               break;
           case "DISCOUNTRATE":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is decimal ){
                   if ((decimal)value != _scenarioBaseData.DISCOUNTRATE) { _scenarioBaseData.SetDirty("DISCOUNTRATE"); _scenarioBaseData.DISCOUNTRATE = (decimal)value; InternalOnPropertyChanged("DISCOUNTRATE", _scenarioBaseData.DISCOUNTRATE); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("DISCOUNTRATE");
                   else _scenarioBaseData.SetNotNull("DISCOUNTRATE");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Decimal", Convert.ToString(value)));
               break;
           case "MODBY":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is string){
                   if ((string)value != _scenarioBaseData.MODBY) { _scenarioBaseData.SetDirty("MODBY"); _scenarioBaseData.MODBY = (string)value; InternalOnPropertyChanged("MODBY", _scenarioBaseData.MODBY); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("MODBY");
                   else _scenarioBaseData.SetNotNull("MODBY");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
               break;
           case "MODDTTM":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is System.DateTime){
                   if ((System.DateTime)value != _scenarioBaseData.MODDTTM) { _scenarioBaseData.SetDirty("MODDTTM"); _scenarioBaseData.MODDTTM = (System.DateTime)value; InternalOnPropertyChanged("MODDTTM", _scenarioBaseData.MODDTTM); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("MODDTTM");
                   else _scenarioBaseData.SetNotNull("MODDTTM");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
               break;
           case "NPVYEAR":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is int ){
                   if ((int)value != _scenarioBaseData.NPVYEAR) { _scenarioBaseData.SetDirty("NPVYEAR"); _scenarioBaseData.NPVYEAR = (int)value; InternalOnPropertyChanged("NPVYEAR", _scenarioBaseData.NPVYEAR); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("NPVYEAR");
                   else _scenarioBaseData.SetNotNull("NPVYEAR");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
               break;
           case "SCENARIOKEY":
               if (value is int ){
                   if ((int)value != _scenarioBaseData.SCENARIOKEY) { _scenarioBaseData.SetDirty("SCENARIOKEY"); IsValid = false; IsLoaded = false; _scenarioBaseData.SCENARIOKEY = (int)value; NotifyParent(); InternalOnPropertyChanged("SCENARIOKEY", _scenarioBaseData.SCENARIOKEY); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("SCENARIOKEY");
                   else _scenarioBaseData.SetNotNull("SCENARIOKEY");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
               break;
           case "SCENARIONAME":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is string){
                   if ((string)value != _scenarioBaseData.SCENARIONAME) { _scenarioBaseData.SetDirty("SCENARIONAME"); _scenarioBaseData.SCENARIONAME = (string)value; InternalOnPropertyChanged("SCENARIONAME", _scenarioBaseData.SCENARIONAME); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("SCENARIONAME");
                   else _scenarioBaseData.SetNotNull("SCENARIONAME");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
               break;
           case "SCENARIOYEARS":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is int ){
                   if ((int)value != _scenarioBaseData.SCENARIOYEARS) { _scenarioBaseData.SetDirty("SCENARIOYEARS"); _scenarioBaseData.SCENARIOYEARS = (int)value; InternalOnPropertyChanged("SCENARIOYEARS", _scenarioBaseData.SCENARIOYEARS); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("SCENARIOYEARS");
                   else _scenarioBaseData.SetNotNull("SCENARIOYEARS");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
               break;
           case "STARTYEAR":
               if (CanAutoLoad(name))
                   LoadByKey();
               if (value is int ){
                   if ((int)value != _scenarioBaseData.STARTYEAR) { _scenarioBaseData.SetDirty("STARTYEAR"); _scenarioBaseData.STARTYEAR = (int)value; InternalOnPropertyChanged("STARTYEAR", _scenarioBaseData.STARTYEAR); }
                   if (Component.IsEmptyValue(value)) _scenarioBaseData.SetNull("STARTYEAR");
                   else _scenarioBaseData.SetNotNull("STARTYEAR");
               }
               else
                   retValue = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
               break;
           default:
               retValue = base.SetDataValue(name, value);
               break;
           }
       return retValue;
       }

    public override void SetDefaultValues()
    {
        _scenarioBaseData.ADDBY = NullDefault.StringDefault;
        _scenarioBaseData.ADDDTTM = NullDefault.DateTimeDefault;
        _scenarioBaseData.ANALYSISKEY = NullDefault.IntDefault;
        _scenarioBaseData.DEFCSTINC = 0;
        _scenarioBaseData.DESCRIPTION = NullDefault.StringDefault;
        _scenarioBaseData.DISCOUNTRATE = 0;
        _scenarioBaseData.MODBY = NullDefault.StringDefault;
        _scenarioBaseData.MODDTTM = NullDefault.DateTimeDefault;
        _scenarioBaseData.NPVYEAR = NullDefault.IntDefault;
        _scenarioBaseData.SCENARIOKEY = NullDefault.IntDefault;
        _scenarioBaseData.SCENARIONAME = NullDefault.StringDefault;
        _scenarioBaseData.SCENARIOYEARS = 0;
        _scenarioBaseData.STARTYEAR = NullDefault.IntDefault;

        base.SetDefaultValues();
    }

    #endregion
}
}
