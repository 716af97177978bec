using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.LCA
{
	/// <summary>
	/// A collection of type CostItemTemplateCollectionBase and its base type is ComponentCollection.
	/// This code has been generated. Do not change.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public class CostItemTemplateCollectionBase : ComponentCollection, ICostItemTemplateCollectionBase
	{
		#region Member Variables
		private CostItemTemplateBase.CostItemTemplateBaseData _costItemTemplateBaseData = 
			new CostItemTemplateBase.CostItemTemplateBaseData();

		#endregion

		#region Properties

		/// <summary>
		/// Constructor for the CostItemTemplateCollectionBase CostItemTemplateCollectionBase, 
		/// this code has been generated, do not change.
		/// </summary>
		public CostItemTemplateCollectionBase() : base()
		{
			m_sTableName = "CostItemTemplate";
			this.KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMTEMPLATEKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPTEMPLATEKEY", "CostGroupTemplate"));

			SetDefaultValues();
		}
		/// <summary>
		/// This is the constructor that is used during deserialization. 
        /// This code has been generated. Do not change.
		/// </summary>
		/// <param name="info">A serialization info structure.</param>
		/// <param name="context">A streaming context value.</param>
		public CostItemTemplateCollectionBase(
			SerializationInfo info,
			StreamingContext context) : base(info, context)
		{			
			m_sTableName = "CostItemTemplate";
			this.KeyColumns.Add(new DBRef(m_sTableName, "COSTITEMTEMPLATEKEY"));
			this.ParentLinkages.Add(new DBParentLinkage("COSTGROUPKEY", "COSTGROUPTEMPLATEKEY", "CostGroupTemplate"));

			SetDefaultValues();
		}
		/// <summary>
		/// Gets the moniker name for the collection's child data type.
		/// This code has been generated. Do not change.
		/// </summary>
		protected override string ChildMoniker { get { return "Welririx.AssetManagement.LCA.CostItemTemplate"; } }
		/// <summary>
		/// System Property that has its own unique routine to populate the underlying store: COSTGROUPTEMPLATEKEY. 
		/// This code has been generated. Do not change.
		/// </summary>
		public virtual int CostGroupTemplate
		{
			get
			{
				if (CanAutoLoad("COSTGROUPKEY")) LoadByKey();
				return _costItemTemplateBaseData.COSTGROUPKEY;
			}
			set
			{
				if (CanAutoLoad("COSTGROUPKEY")) LoadByKey();
				bool bShouldFire = false;
				if (_costItemTemplateBaseData.COSTGROUPKEY != value)
				{
					_costItemTemplateBaseData.SetDirty("COSTGROUPKEY");
					bShouldFire = true;
				}
				if (IsEmptyValue(value))
				{
					_costItemTemplateBaseData.SetNull("COSTGROUPKEY");
					_costItemTemplateBaseData.COSTGROUPKEY = NullDefault.IntDefault;
				}
				else
				{
					_costItemTemplateBaseData.SetNotNull("COSTGROUPKEY");
					_costItemTemplateBaseData.COSTGROUPKEY = value;
				}

				if(bShouldFire) InternalOnPropertyChanged("COSTGROUPKEY", _costItemTemplateBaseData.COSTGROUPKEY);
			}
		}
		/// <summary>
		/// System Property that has its own unique routine to populate the underlying store: COSTITEMTEMPLATEKEY. 
		/// This code has been generated. Do not change.
		/// </summary>
		public virtual int CostItemTemplateKey
		{
			get
			{
				return _costItemTemplateBaseData.COSTITEMTEMPLATEKEY;
			}
			set
			{
				bool bShouldFire = false;
				bool bIsKeyChange = false;
				if (_costItemTemplateBaseData.COSTITEMTEMPLATEKEY != value)
				{
					_costItemTemplateBaseData.SetDirty("COSTITEMTEMPLATEKEY");
					bIsKeyChange = true;
					IsValid = false;
					IsLoaded = false;
					bShouldFire = true;
				}
				if (IsEmptyValue(value))
				{
					_costItemTemplateBaseData.SetNull("COSTITEMTEMPLATEKEY");
					_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = NullDefault.IntDefault;
				}
				else
				{
					_costItemTemplateBaseData.SetNotNull("COSTITEMTEMPLATEKEY");
					_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = value;
				}

				if (bShouldFire)
				{
					NotifyParent();
				}
				if(bIsKeyChange) InternalOnPropertyChanged("COSTITEMTEMPLATEKEY", _costItemTemplateBaseData.COSTITEMTEMPLATEKEY);
			}
		}
		/// <summary>
		/// The system license for 'is-served' for this business object. 
        /// This code has been generated. Do not change.
		/// </summary>
		public override string SystemLicense 
		{
			get
			{
				return "Asset Life Cycle Analysis";
			}
		}
		/// <summary>
		/// Gets the postable component data underlying this component.
        /// This code has been generated. Do not change.
		/// </summary>
		[Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Client)]
		public override Welririx.Core.Business.IComponentData UnderlyingDataStore  { get { return _costItemTemplateBaseData; } }
		#endregion

		#region Methods
		/// <summary>
		/// This method provides a way to get the value of any property of the data base by canonical name.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <param name="name">The canonical name of the property to get.</param>
		/// <returns>The requested object.</returns>
		public override object GetDataValue(string name)
		{
			object oReturn = null;
			switch(name.ToUpper())
			{
				case "COSTGROUPKEY":
                    if (CanAutoLoad(name)) LoadByKey();
					oReturn = _costItemTemplateBaseData.COSTGROUPKEY;
					break;
				case "COSTITEMTEMPLATEKEY":
				    oReturn = _costItemTemplateBaseData.COSTITEMTEMPLATEKEY;
					break;
				default:
					oReturn = base.GetDataValue(name);					
					break;
			}
			return oReturn;
		}

		/// <summary>
		/// Provides the schema table.
		/// 
		/// Note: This method returns an empty schema table.  It cannot provide
		/// an accurate schema table since a collection does not have a key and
		/// thus cannot load itself.
		/// 
		/// Any business logic which depends on the schema data for this component
		/// should either create a SchemaValues object directly or use the GetSchemaTable
		/// method for this components child.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <param name="oTable">Populated with the schema table.</param>
		/// <returns>The status of the request.</returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return CostItemTemplateBase.GetSchemaTable(out oTable);
		}

		/// <summary>
		/// This method provides a way to get the schema table for the data base.
		/// 
		/// This method returns an empty schema table.  It cannot provide
		/// an accurate schema table since a collection does not have a key and
		/// thus cannot load itself.
		/// 
		/// Any business logic which depends on the schema data for this component
		/// should either create a SchemaValues object directly or use the GetSchemaTable
		/// method for this components child.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <param name="oTable">The requested schema table.</param>
		/// <returns>The status of the request.</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return CostItemTemplateBase.GetSchemaTable(out oTable);
		}

		/// <summary>
		/// This method provides a way to set any value in the data base to a given
		/// value, via a given canonical name.
        /// This code has been generated. Do not change.
		/// </summary>
		/// <param name="name">The canonical name of the property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>The status of the request.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;

			switch (name.ToUpper())
			{
				case "COSTGROUPKEY":
                    if (CanAutoLoad(name)) LoadByKey();
					if (value is Int32)
					{		
						if ((Int32)value != _costItemTemplateBaseData.COSTGROUPKEY)
						{
							_costItemTemplateBaseData.SetDirty("COSTGROUPKEY");
							_costItemTemplateBaseData.COSTGROUPKEY = (Int32)value;
							InternalOnPropertyChanged("COSTGROUPKEY", _costItemTemplateBaseData.COSTGROUPKEY);
						}
						if (Component.IsEmptyValue(value))
							_costItemTemplateBaseData.SetNull("COSTGROUPKEY");
						else
							_costItemTemplateBaseData.SetNotNull("COSTGROUPKEY");
					}
					else
					{
                        result = new Result(ResultData.COMPONENT_INVALIDDATATYPE,
                            ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", 
                                new string[] {name, "System.Int32", Convert.ToString(value)} //No language translation desired
                            )
                        );
					}
					break;
				case "COSTITEMTEMPLATEKEY":
					if (value is Int32)
					{		
						if ((Int32)value != _costItemTemplateBaseData.COSTITEMTEMPLATEKEY)
						{
							_costItemTemplateBaseData.SetDirty("COSTITEMTEMPLATEKEY");
							IsValid = false;
							IsLoaded = false;
							_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = (Int32)value;
							NotifyParent();
							InternalOnPropertyChanged("COSTITEMTEMPLATEKEY", _costItemTemplateBaseData.COSTITEMTEMPLATEKEY);
						}
						if (Component.IsEmptyValue(value))
							_costItemTemplateBaseData.SetNull("COSTITEMTEMPLATEKEY");
						else
							_costItemTemplateBaseData.SetNotNull("COSTITEMTEMPLATEKEY");
					}
					else
					{
                        result = new Result(ResultData.COMPONENT_INVALIDDATATYPE,
                            ResultSeverity.Error, 
                            LoadLocalString("Component_ErrorInvalidValue", 
                                new string[] {name, "System.Int32", Convert.ToString(value)} //No language translation desired
                            )
                        );
					}
					break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}
			return result;
		}
		/// <summary>
		/// Set the properties of the object to their default values.
        /// This code has been generated. Do not change.
		/// </summary>
		public override void SetDefaultValues()
		{
			_costItemTemplateBaseData.ADDBY = NullDefault.StringDefault;
			_costItemTemplateBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_costItemTemplateBaseData.COSTGROUPKEY = NullDefault.IntDefault;
			_costItemTemplateBaseData.COSTITEMTEMPLATEKEY = NullDefault.IntDefault;
			_costItemTemplateBaseData.ITEMNAME = NullDefault.StringDefault;
			_costItemTemplateBaseData.MODBY = NullDefault.StringDefault;
			_costItemTemplateBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_costItemTemplateBaseData.ORDERNO = 1;
			base.SetDefaultValues();
		}
		#endregion
	}
}
