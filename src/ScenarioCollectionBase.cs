using System;
using System.Runtime.Serialization;
using System.Security;

using System.Xml.Serialization;
using System.Xml.Schema;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;




namespace Welririx.AssetManagement.LCA
{
	[System.CodeDom.Compiler.GeneratedCode("Example Vendor - Example Suite Rev 8.4.0.0", "8.4.0.0")]
	public class ScenarioCollectionBase : ComponentCollection, IScenarioCollectionBase
	{
		ScenarioBase.ScenarioBaseData _scenarioBaseData = new ScenarioBase.ScenarioBaseData();

		#region Constructors/Finalizer

		public ScenarioCollectionBase() 
		{
			m_sTableName = "Scenario";

			KeyColumns.Add(new DBRef(m_sTableName, "SCENARIOKEY"));

			ParentLinkages.Add(new DBParentLinkage("ANALYSISKEY", "ANALYSISKEY", "LCAnalysis"));

			SetDefaultValues();
		}

		public ScenarioCollectionBase(SerializationInfo info, StreamingContext context) 
			: base(info, context)
		{
			m_sTableName = "Scenario";

			KeyColumns.Add(new DBRef(m_sTableName, "SCENARIOKEY"));

			ParentLinkages.Add(new DBParentLinkage("ANALYSISKEY", "ANALYSISKEY", "LCAnalysis"));

			SetDefaultValues();
		}
		#endregion

		#region Properties

		public override string SystemLicense
		{
			get
			{
				return "Asset Life Cycle Analysis";
			}
		}

		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.AssetManagement.LCA.Scenario";
			}
		}

		[ClientVisibility(ClientVisibility.VisibilityLevel.Full)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _scenarioBaseData;
			}
		}

		public virtual int Analysis
		{
			get
			{
				if (this.CanAutoLoad("ANALYSISKEY"))
				{
					this.LoadByKey();
				}
				return _scenarioBaseData.ANALYSISKEY;
			}
			set
			{
				if (this.CanAutoLoad("ANALYSISKEY"))
				{
					this.LoadByKey();
				}

				bool changed = false;

				if (_scenarioBaseData.ANALYSISKEY != value)
				{
					_scenarioBaseData.SetDirty("ANALYSISKEY");
					changed = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_scenarioBaseData.SetNull("ANALYSISKEY");
					_scenarioBaseData.ANALYSISKEY = NullDefault.IntDefault;					
				}
				else
				{
					_scenarioBaseData.SetNotNull("ANALYSISKEY");
					_scenarioBaseData.ANALYSISKEY = value;
				}

				if (changed)
				{
					InternalOnPropertyChanged("ANALYSISKEY", _scenarioBaseData.ANALYSISKEY);
				}
			}
		}

		public virtual int ScenarioKey
		{
			get
			{			
				return _scenarioBaseData.SCENARIOKEY;
			}
			set
			{				
				bool changed = false;
				bool keyChanged = false;

				if (_scenarioBaseData.SCENARIOKEY != value)
				{
					_scenarioBaseData.SetDirty("SCENARIOKEY");
					keyChanged = true;
					base.IsValid = false;
					base.IsLoaded = false;
					changed = true;
				}
				
				if (Component.IsEmptyValue(value))
				{
					_scenarioBaseData.SetNull("SCENARIOKEY");
					_scenarioBaseData.SCENARIOKEY = NullDefault.IntDefault;
				}
				else
				{
					_scenarioBaseData.SetNotNull("SCENARIOKEY");
					_scenarioBaseData.SCENARIOKEY = value;
				}
				
				if (changed)
				{
					NotifyParent();
				}
				
				if (keyChanged)
				{
					InternalOnPropertyChanged("SCENARIOKEY", _scenarioBaseData.SCENARIOKEY);
				}
			}
		}


		#endregion

		#region Schema/Data Value Methods

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return ScenarioBase.GetSchemaTable(out oTable);
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null; 
			return ScenarioBase.GetSchemaTable(out oTable);
		}

		public override object GetDataValue(string name)
		{
			object retVal = null;

			switch (name.ToUpper())
			{
				case "ANALYSISKEY":
				if (this.CanAutoLoad(name))
				{
					this.LoadByKey();
				}
				retVal = _scenarioBaseData.ANALYSISKEY;
                break;
                
				case "SCENARIOKEY":
				retVal = _scenarioBaseData.SCENARIOKEY;
				break;
				

				default:
					retVal = base.GetDataValue(name);
				break;
			}

			return retVal;
		}

		public override Result SetDataValue(string name, object value)
		{			
			Result result = Result.Success;

			switch (name.ToUpper())
			{
				case "ANALYSISKEY":
				if (this.CanAutoLoad(name))
				{
					this.LoadByKey();
				}
				if (value is int)
				{
					if ((int)value != _scenarioBaseData.ANALYSISKEY)
					{
						_scenarioBaseData.SetDirty("ANALYSISKEY");
						_scenarioBaseData.ANALYSISKEY = (int)value;
						InternalOnPropertyChanged("ANALYSISKEY", _scenarioBaseData.ANALYSISKEY);
					}
					
					if (Component.IsEmptyValue(value))
					{
						_scenarioBaseData.SetNull("ANALYSISKEY");											
					}
					else
					{
						_scenarioBaseData.SetNotNull("ANALYSISKEY");
					}
				}
				else
				{
					result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Critical, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
				}
				break;
				
				case "SCENARIOKEY":
				if (value is int)
				{
					if ((int)value != _scenarioBaseData.SCENARIOKEY)
					{
						_scenarioBaseData.SetDirty("SCENARIOKEY");
						base.IsValid = false;
						base.IsLoaded = false;
						_scenarioBaseData.SCENARIOKEY = (int)value;
						NotifyParent();
						InternalOnPropertyChanged("SCENARIOKEY", _scenarioBaseData.SCENARIOKEY);
					}
					
					if (Component.IsEmptyValue(value))
					{
						_scenarioBaseData.SetNull("SCENARIOKEY");											
					}
					else
					{
						_scenarioBaseData.SetNotNull("SCENARIOKEY");
					}
				}
				else
				{
					result = new Result(ResultData.COMPONENT_INVALIDDATATYPE, ResultSeverity.Critical, this.LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
				}
				break;
				

				default:
					result = base.SetDataValue(name, value);
				break;
			}

			return result;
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
