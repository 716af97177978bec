using System;
using System.CodeDom.Compiler;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;

using System.Runtime.Serialization;

namespace Welririx.AssetManagement.LCA
{
    [GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CostItemCollectionBase : ComponentCollection, ICostItemCollectionBase
    {
        #region Constructors and Initalise
        public CostItemCollectionBase()
        : base()
        {
            //the default constructor
            m_sTableName = "CostItem";
            base.KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMKEY"));
            base.ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY","COSTGROUPKEY", "CostGroup"));
            SetDefaultValues();
        }

        public CostItemCollectionBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //the serialization constructor
            m_sTableName = "CostItem";
            base.KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMKEY"));
            base.ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY","COSTGROUPKEY", "CostGroup"));
            SetDefaultValues();
        }

        #endregion

        #region Internal and Protected Properties

        protected override string ChildMoniker
        {
            get
            {
                return typeof(CostItem).FullName;
            }
        }

        #endregion

        #region Component properties (get,set)
        public virtual int CostGroup
        {
            get
            {
                if (CanAutoLoad("COSTGROUPKEY"))
                {
                    LoadByKey();
                }
                return m_data.COSTGROUPKEY;
            }
            set
            {
                
                if (CanAutoLoad("COSTGROUPKEY"))
                {
                    LoadByKey();
                }
				bool bMustNotify= false;
                if (m_data.COSTGROUPKEY != value)
                {
                    m_data.SetDirty("COSTGROUPKEY");
                    bMustNotify = true;
                }      
                if (Component.IsEmptyValue(value))
                {
                    m_data.SetNull("COSTGROUPKEY");
                    m_data.COSTGROUPKEY = NullDefault.IntDefault;
                }
                else
                {
                    m_data.SetNotNull("COSTGROUPKEY");
                    m_data.COSTGROUPKEY = value;
                }
                if(bMustNotify)
                {
                    InternalOnPropertyChanged("COSTGROUPKEY",m_data.COSTGROUPKEY);
                }
            }
        }
        public virtual int CostItemKey
        {
            get
            {                
                return m_data.COSTITEMKEY;
            }
            set
            {
		        bool bMustNotifyParent = false;
                bool bMustNotify = false;
                if (m_data.COSTITEMKEY != value)
                {
                    m_data.SetDirty("COSTITEMKEY");
                    bMustNotify = true;
                    IsValid = false;
                    IsLoaded = false;
                    bMustNotifyParent = true;

                }
                if (Component.IsEmptyValue(value))
                {
                    m_data.SetNull("COSTITEMKEY");
                    m_data.COSTITEMKEY = NullDefault.IntDefault;
                }
                else
                {
                    m_data.SetNotNull("COSTITEMKEY");
                    m_data.COSTITEMKEY = value;
                }
                if (bMustNotifyParent) 
                {
                    NotifyParent();
                }
                if(bMustNotify)
                {
                    InternalOnPropertyChanged("COSTITEMKEY",m_data.COSTITEMKEY);
                }
            }
        }
        public override string SystemLicense
        {
            get 
            {
                return "Asset Life Cycle Analysis";
            }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.ClientServerVisible)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return m_data;
            }
        }
        #endregion

        #region Public methods

        public override object GetDataValue(string name)
        {
        object result = null;
            switch (name.ToUpper())
            {
                case "COSTITEMKEY":
                    result = m_data.COSTITEMKEY;
                    break;
                case "COSTGROUPKEY":
            
                    if (CanAutoLoad(name))
							   {
                        LoadByKey();
							   }
                    result = m_data.COSTGROUPKEY;
                    break;
                
                default:
                    result = base.GetDataValue(name);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gets the schema table for default usings.
        /// </summary>
        /// <param name="oTable">The SchemaTable object for this component .</param>
        /// <returns>A result object detailing whether this call failed or succeeded. </returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return CostItemBase.GetSchemaTable(out oTable);
        }
        /// <summary>
        /// Gets the schema table.
        /// </summary>
        /// <param name="oTable">The SchemaTable object for this component.</param>
        /// <returns>A result object detailing whether this call failed or succeeded. </returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return CostItemBase.GetSchemaTable(out oTable);
        }
        /// <summary>
        /// Sets the SET value of the specified field. This method is used internally, use the public properties
        /// to set database values.
        /// </summary>
        /// <param name="name">The specified string corrosponds to the the name of an underlying
        /// database property.</param>
        /// <param name="value">The specified value is the value of the element to be set.</param>
        /// <returns>A result object detailing whether this call failed or succeeded. </returns>
        public override Result SetDataValue(string name, object value)
        {
            Result res = Result.Success;
            switch (name.ToUpper())
            {
                case "COSTGROUPKEY":
            
                    if (CanAutoLoad(name))
							   {
                        LoadByKey();
							   }
                    if (value is int)
                    {
                        if ((int)value != m_data.COSTGROUPKEY)
                        {
                            m_data.SetDirty("COSTGROUPKEY");
                            m_data.COSTGROUPKEY = (int)value;
                            InternalOnPropertyChanged("COSTGROUPKEY", m_data.COSTGROUPKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            m_data.SetNull("COSTGROUPKEY");
                        }
                        else
                        {
                            m_data.SetNotNull("COSTGROUPKEY");
                        }
                    }
				        else
					        res = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.SevereError,
                                         LoadLocalString("Component_ErrorInvalidValue", 
                                         new string[] { name, typeof(int).ToString(), Convert.ToString(value) }));
                    break;
                case "COSTITEMKEY":
                
                    if (value is int)
                    {
                        if ((int)value != m_data.COSTITEMKEY)
                        {
                            m_data.SetDirty("COSTITEMKEY");
                            IsValid = false;
                            IsLoaded = false;
                            m_data.COSTITEMKEY = (int)value;
                            NotifyParent();
                            InternalOnPropertyChanged("COSTITEMKEY", m_data.COSTITEMKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            m_data.SetNull("COSTITEMKEY");
                        }
                        else
                        {
                            m_data.SetNotNull("COSTITEMKEY");
                        }
                    }
				        else
					        res = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.SevereError,
                                         LoadLocalString("Component_ErrorInvalidValue", 
                                         new string[] { name, typeof(int).ToString(), Convert.ToString(value) }));
                    break;
           
               default:
                    res = base.SetDataValue(name, value);
                    break;
            }
            return res;
        }
        /// <summary>
        /// Sets the default values.
        /// </summary>
        public override void SetDefaultValues()
        {
        m_data.ADDBY = NullDefault.StringDefault;
        m_data.ADDDTTM = NullDefault.DateTimeDefault;
        m_data.COSTGROUPKEY = NullDefault.IntDefault;
        m_data.COSTITEMKEY = NullDefault.IntDefault;
        m_data.COSTITEMTYPE = NullDefault.IntDefault;
        m_data.MODBY = NullDefault.StringDefault;
        m_data.MODDTTM = NullDefault.DateTimeDefault;
        m_data.NAME = NullDefault.StringDefault;
        m_data.ORDERNO = NullDefault.IntDefault;
        base.SetDefaultValues();
        }
        #endregion

        #region  Private Fields

        CostItemBase.CostItemBaseData m_data = new CostItemBase.CostItemBaseData();

        #endregion
    }
}
