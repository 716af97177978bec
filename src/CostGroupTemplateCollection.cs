using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;

namespace Welririx.AssetManagement.LCA
{
    /// <summary>
    /// Base collection of cost group templates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class CostGroupTemplateCollectionBase : 
        
                Welririx.Core.Business.ComponentCollection, ICostGroupTemplateCollectionBase
    {
        private CostGroupTemplateBase.CostGroupTemplateBaseData _costGroupTemplateBaseData = new CostGroupTemplateBase.CostGroupTemplateBaseData();
        
        #region Declarations and construction
        
        /// <summary>
        /// Constructor. Sets up the essential properties of a collection.
        /// </summary>
		public CostGroupTemplateCollectionBase() 
            : base()
        {
            m_sTableName = "CostGroupTemplate";
            this.KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPTEMPLATEKEY"));    
            this.IDColumns.Add(new DBRef(m_sTableName, "GROUPNAME"));    

            SetDefaultValues();
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
		public CostGroupTemplateCollectionBase(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            m_sTableName = "CostGroupTemplate";
            this.KeyColumns.Add(new DBRef(m_sTableName, "COSTGROUPTEMPLATEKEY"));    
            this.IDColumns.Add(new DBRef(m_sTableName, "GROUPNAME"));    
    
            SetDefaultValues();
        }

        #endregion

        #region Generic collection support
        
        /// <summary>
        /// Indicates the moniker associated with the component. This is typically 
        /// assigned by the programmer (or code generator tool).
        /// </summary>
        protected override string ChildMoniker
        {
            get { return "Welririx.AssetManagement.LCA.CostGroupTemplate"; }
        }
        
        #endregion

        #region Default value management
        /// <summary>
        /// Sets the default values of the properties
        /// </summary>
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

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the CostGroupTemplateKey
        /// </summary>
        public virtual int CostGroupTemplateKey
        {
            get
            {  return _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY; }
            set
            {
                bool bValueChanged = false;
                bool bPropertyChanged = false;
                // Check for a change in a single record component
                if (_costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY != value)
                {
                    _costGroupTemplateBaseData.SetDirty("COSTGROUPTEMPLATEKEY");
                    bPropertyChanged = true;
                    base.IsValid = false;
                    base.IsLoaded = false;
                    bValueChanged = true;
                }
                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _costGroupTemplateBaseData.SetNull("COSTGROUPTEMPLATEKEY");
                    _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _costGroupTemplateBaseData.SetNotNull("COSTGROUPTEMPLATEKEY");
                    _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = value;
                }
                // Ensure any parents are marked as dirty
                if (bValueChanged)
                    base.NotifyParent();
                // Notify GUI components that the underlying property has changed.
                if (bPropertyChanged) 
                    base.InternalOnPropertyChanged("COSTGROUPTEMPLATEKEY", _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY);
         
            }
        }        
        
        /// <summary>
        /// Retrieves the license type of the component. 
        /// </summary>
        public override string SystemLicense
        {
            get{ return "Asset Life Cycle Analysis"; }
        }
        
        /// <summary>
        /// Gets the underlying state data.
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.Custom)]
        public override IComponentData UnderlyingDataStore
        {
            get{ return _costGroupTemplateBaseData; }
        }

        #endregion

        #region Generic data access

        public override object GetDataValue(string name)
        {
            object value = null;
            switch(name.ToUpper())
            {
                    
                case "COSTGROUPTEMPLATEKEY": 
                    value = _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY;
                    break;
                    
                default : 
                    value = base.GetDataValue(name);
                    break;
            }   
    
            return value;   
        }


        /// <summary>
        /// Returns a raw SchemaTable based on the component's database schema.
        /// </summary>
        /// <param name="oTable">The out SchemaTable</param>
        /// <returns>Result Status</returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return CostGroupTemplateBase.GetSchemaTable(out oTable);
        }


        /// <summary>
        /// Gets the schema table.
        /// </summary>
        /// <param name="oTable">The schema table.</param>
        /// <returns>Result Status</returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return CostGroupTemplateBase.GetSchemaTable(out oTable);
        }
        
        /// <summary>
        /// Sets the raw unvalidated values of the component.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="value">The property value.</param>
        /// <returns>Result Status</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result oResult = Result.Success; 
            switch(name.ToUpper())
            {
                    
                case "COSTGROUPTEMPLATEKEY": 
                    if (value is int)
                    {
                        if((int)value != _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY)
                        {
                            _costGroupTemplateBaseData.SetDirty("COSTGROUPTEMPLATEKEY");
   
                            base.IsValid = false;
                            base.IsLoaded = false;
                            _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY = (int)value;
                            base.NotifyParent();
                            // Notify GUI components that the underlying property has changed.
                            base.InternalOnPropertyChanged("COSTGROUPTEMPLATEKEY", _costGroupTemplateBaseData.COSTGROUPTEMPLATEKEY);
                        }
                        if (Welririx.Core.Business.Component.IsEmptyValue(value))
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
                        oResult = new Result(Welririx.Core.Metadata.IDS.Meta.Core_EntityInvalidValue, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new String[] {name, "System.Int32", System.Convert.ToString(value)}));
                    }
                    break;

                default : 
                    oResult = base.SetDataValue(name, value); 
                    break;
            }

            return oResult;   
        }
        #endregion

        
    }

    /// <summary>
    /// Collection of cost group templates.
    /// </summary>
    [Serializable]
    public class CostGroupTemplateCollection : CostGroupTemplateCollectionBase, ICostGroupTemplateCollection
    {
        /// <summary>
        /// Normal constructor.
        /// </summary>
        public CostGroupTemplateCollection()
            : base()
        {
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        public CostGroupTemplateCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
