namespace Welririx.AssetManagement.LCA
{
    #region Using Directives
    using System;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Linq.Expressions;
    using System.CodeDom.Compiler;

    using Welririx.Core;
    using Welririx.Core.Data;
    using Welririx.Core.Business;
    using Welririx.Core.Attributes;

    #endregion

    [GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class LifeCycleAnalysisCollectionBase : ComponentCollection, ILifeCycleAnalysisCollectionBase
    {
        private LifeCycleAnalysisBase.LifeCycleAnalysisBaseData _lifeCycleAnalysisBaseData = new LifeCycleAnalysisBase.LifeCycleAnalysisBaseData();

        #region Constructors / Destructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public LifeCycleAnalysisCollectionBase() : base()
        {
            m_sTableName = "LCAnalysis";
            KeyColumns.Add(new DBRef(m_sTableName, "ANALYSISKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "ANALYSISNAME"));
            SetDefaultValues();
        }

        /// <summary>
        /// Constructor which supports .NET-based deserialization (formatting object state transmitted on the wire).
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context information.</param>
        public LifeCycleAnalysisCollectionBase(SerializationInfo info, StreamingContext context)
                    : base(info, context)
        {
            m_sTableName = "LCAnalysis";
            KeyColumns.Add(new DBRef(m_sTableName, "ANALYSISKEY"));
            IDColumns.Add(new DBRef(m_sTableName, "ANALYSISNAME"));
            SetDefaultValues();
        }

        #endregion

        #region Methods / Properties

        /// <summary>
        /// The moniker for the child type of this collection.
        /// </summary>
        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.AssetManagement.LCA.LifeCycleAnalysis";
            }
        }

        // FIELD PROPERTIES

        #region AnalysisKey
        /// <summary>
        /// Property AnalysisKey (Int32)
        /// PrimaryKey, 
        /// </summary>
        public virtual Int32 AnalysisKey
        {
            get
            {
                return _lifeCycleAnalysisBaseData.ANALYSISKEY;
            }
            set
            {
                bool bNotify = false;
                bool bValueChanged = false;

                if (_lifeCycleAnalysisBaseData.ANALYSISKEY != value)
                {
                    _lifeCycleAnalysisBaseData.SetDirty("ANALYSISKEY");
                    bValueChanged = true;
                    this.IsValid = false;
                    this.IsLoaded = false;
                    bNotify = true;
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

                if (bNotify)
                {
                    this.NotifyParent();
                }
                if (bValueChanged)
                {
                    InternalOnPropertyChanged("ANALYSISKEY", _lifeCycleAnalysisBaseData.ANALYSISKEY);
                }
            }

        }

        #endregion
        #region Asset
        /// <summary>
        /// Property Asset (Int32)
        /// </summary>
        public virtual Int32 Asset
        {
            get
            {
                if (CanAutoLoad("ASSETKEY"))
                {
                    LoadByKey();
                }
                return _lifeCycleAnalysisBaseData.ASSETKEY;
            }
            set
            {
                if (CanAutoLoad("ASSETKEY"))
                {
                    LoadByKey();
                }
                bool bValueChanged = false;

                if (_lifeCycleAnalysisBaseData.ASSETKEY != value)
                {
                    _lifeCycleAnalysisBaseData.SetDirty("ASSETKEY");
                    bValueChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _lifeCycleAnalysisBaseData.SetNull("ASSETKEY");
                    _lifeCycleAnalysisBaseData.ASSETKEY = NullDefault.IntDefault;
                }
                else
                {
                    _lifeCycleAnalysisBaseData.SetNotNull("ASSETKEY");
                    _lifeCycleAnalysisBaseData.ASSETKEY = value;
                }

                if (bValueChanged)
                {
                    InternalOnPropertyChanged("ASSETKEY", _lifeCycleAnalysisBaseData.ASSETKEY);
                }
            }

        }

        #endregion
        #region AssetType
        /// <summary>
        /// Property AssetType (Int32)
        /// </summary>
        public virtual Int32 AssetType
        {
            get
            {
                if (CanAutoLoad("ASSETTYPE"))
                {
                    LoadByKey();
                }
                return _lifeCycleAnalysisBaseData.ASSETTYPE;
            }
            set
            {
                if (CanAutoLoad("ASSETTYPE"))
                {
                    LoadByKey();
                }
                bool bValueChanged = false;

                if (_lifeCycleAnalysisBaseData.ASSETTYPE != value)
                {
                    _lifeCycleAnalysisBaseData.SetDirty("ASSETTYPE");
                    bValueChanged = true;
                }

                if (Component.IsEmptyValue(value))
                {
                    _lifeCycleAnalysisBaseData.SetNull("ASSETTYPE");
                    _lifeCycleAnalysisBaseData.ASSETTYPE = NullDefault.IntDefault;
                }
                else
                {
                    _lifeCycleAnalysisBaseData.SetNotNull("ASSETTYPE");
                    _lifeCycleAnalysisBaseData.ASSETTYPE = value;
                }

                if (bValueChanged)
                {
                    InternalOnPropertyChanged("ASSETTYPE", _lifeCycleAnalysisBaseData.ASSETTYPE);
                }
            }

        }

        #endregion
        /// <summary>
        /// Property SystemLicense (String)
        /// </summary>
        public override string SystemLicense
        {
            get
            {
                return "Asset Life Cycle Analysis";
            }
        }

        /// <summary>
        /// Gets/sets the underlying DataStore associated with this object.
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.Internal)]
        public override Welririx.Core.Business.IComponentData UnderlyingDataStore
        {
            get
            {
                return _lifeCycleAnalysisBaseData;
            }
        }

        /// <summary>
        /// Retrieves the value of a named data field.
        /// </summary>
        /// <param name="name">
        /// The name of the data field whose value is being retrieved.
        /// </param>
        /// <returns>
        /// The value of an field whose name is represented in the string name parameter.
        /// </returns>
        public override object GetDataValue(string name)
        {
            object retValue = null;

            switch (name.ToUpper())
            {
                case "ANALYSISKEY":
                    retValue = _lifeCycleAnalysisBaseData.ANALYSISKEY;
                    break;
                case "ASSETKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retValue = _lifeCycleAnalysisBaseData.ASSETKEY;
                    break;
                case "ASSETTYPE":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    retValue = _lifeCycleAnalysisBaseData.ASSETTYPE;
                    break;
                default:
                    retValue = base.GetDataValue(name);
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Gets the schema information for this object.
        /// </summary>
        /// <param name="oTable">
        /// The schema table that this method is filling in with schema information.
        /// </param>
        /// <returns>
        /// A result type object that represents the execution status of this operation.
        /// </returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return LifeCycleAnalysisBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Gets the schema information for this object.
        /// </summary>
        /// <param name="oTable">
        /// The schema table that this method is filling in with schema information.
        /// </param>
        /// <returns>
        /// A result type object that represents the execution status of this operation.
        /// </returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return LifeCycleAnalysisBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Sets the value of a named data field.
        /// </summary>
        /// <param name="name">
        /// The name of the data field whose field is being set.
        /// </param>
        /// <param name="value">
        /// The new field value.
        /// </param>
        /// <returns>
        /// A result type object that represents the execution status of this operation.
        /// </returns>
        public override Result SetDataValue(string name, object value)
        {
            Result oRes = Result.Success;

            switch (name.ToUpper())
            {
                case "ANALYSISKEY":
                    if (value is System.Int32)
                    {
                        
                        if ((System.Int32)value != _lifeCycleAnalysisBaseData.ANALYSISKEY)
                        {
                            _lifeCycleAnalysisBaseData.SetDirty("ANALYSISKEY");
                            this.IsValid = false;
                            this.IsLoaded = false;
                            _lifeCycleAnalysisBaseData.ANALYSISKEY = (System.Int32)value;
                            this.NotifyParent();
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
                        oRes = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
                    }
                    break;
                case "ASSETKEY":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is System.Int32)
                    {
                        
                        if ((System.Int32)value != _lifeCycleAnalysisBaseData.ASSETKEY)
                        {
                            _lifeCycleAnalysisBaseData.SetDirty("ASSETKEY");
                            _lifeCycleAnalysisBaseData.ASSETKEY = (System.Int32)value;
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
                        oRes = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
                    }
                    break;
                case "ASSETTYPE":
                    if (CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    if (value is System.Int32)
                    {
                        
                        if ((System.Int32)value != _lifeCycleAnalysisBaseData.ASSETTYPE)
                        {
                            _lifeCycleAnalysisBaseData.SetDirty("ASSETTYPE");
                            _lifeCycleAnalysisBaseData.ASSETTYPE = (System.Int32)value;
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
                        oRes = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
                    }
                    break;
                default:
                    oRes = base.SetDataValue(name, value);
                    break;
            }

            return oRes;
        }

        /// <summary>
        /// Sets to default values. Used by the constructor.
        /// </summary>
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


        #endregion

    }
}
