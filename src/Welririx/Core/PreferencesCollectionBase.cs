using System;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using System.CodeDom.Compiler;

namespace Welririx.Core
{
    /// <summary>
    /// Summary description for PreferencesCollectionBase.
    /// </summary>
	[GeneratedCode("Contoso Generator Rev 8.4.0.0", "8.4.0.0")]
	public class PreferencesCollectionBase : ComponentCollection, IPreferencesCollectionBase
	{
		private PreferencesBase.PreferencesBaseData _preferencesBaseData = new PreferencesBase.PreferencesBaseData();	
		
		public PreferencesCollectionBase() : base()
		{
			
			
			m_sTableName = "PREFERENCES";
			
			
			
			
			
			this.KeyColumns.Add( new DBRef( m_sTableName, "PREFERENCESKEY") );
			
			
			
			
			
			
			
			this.IDColumns.Add( new DBRef( m_sTableName, "OBJKEY") );
			
			this.IDColumns.Add( new DBRef( m_sTableName, "OBJTYPE") );
			
			
			SetDefaultValues();
		}
		
		//I18N enabled serialization constructor
		public PreferencesCollectionBase( System.Runtime.Serialization.SerializationInfo info,
										  System.Runtime.Serialization.StreamingContext context  ) 
													: base( info, context )
		{
			m_sTableName = "PREFERENCES";
			
			
			
			
			
			this.KeyColumns.Add( new DBRef( m_sTableName, "PREFERENCESKEY") );
			
			
			
			
			
			
			
			this.IDColumns.Add( new DBRef( m_sTableName, "OBJKEY") );
			
			this.IDColumns.Add( new DBRef( m_sTableName, "OBJTYPE") );
			
			
			
			SetDefaultValues();
		}

		
		protected override string ChildMoniker { get {return "Welririx.Core.Preferences";} }
		
		
		public virtual int PreferencesKey
		{
		  get {return _preferencesBaseData.PREFERENCESKEY;}
		  set
		  {
			  bool notify = false;
			  bool raise = false;
			  if (_preferencesBaseData.PREFERENCESKEY != value)
			  {
				  _preferencesBaseData.SetDirty("PREFERENCESKEY");
				  raise = true;
			  
			  	//validation state of this object changed
			  	IsValid = false;
			  	IsLoaded = false;
			  	notify = true;
			  }

			  if (Component.IsEmptyValue(value))
			  {
				  _preferencesBaseData.SetNull("PREFERENCESKEY");
				  _preferencesBaseData.PREFERENCESKEY = NullDefault.IntDefault;
			  }
			  else
			  {
				  _preferencesBaseData.SetNotNull("PREFERENCESKEY");
				  _preferencesBaseData.PREFERENCESKEY = value;
			  }
			  
			  if (notify)
			  	NotifyParent();
			  
			  if (raise)
				InternalOnPropertyChanged("PREFERENCESKEY", _preferencesBaseData.PREFERENCESKEY);
		  }
		}
		
		public override string SystemLicense
		{
			get {return "";}
		}
		
		/// <summary>
		/// The object that holds the data
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Restricted)]
		public override Welririx.Core.Business.IComponentData UnderlyingDataStore
		{
			get {return _preferencesBaseData;}
		}

		public override object GetDataValue(string name)
		{
		  object value = null;
		  switch (name.ToUpper())
		  {
		    
			case "PREFERENCESKEY" :  //Key
			  value = _preferencesBaseData.PREFERENCESKEY;
			  break;
			default:
				value = base.GetDataValue(name);
				break;
		  }
		  return value;
        }
        
		public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
          return PreferencesBase.GetSchemaTable(out oTable);
        }
        
		protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
		  oTable = null;
          return PreferencesBase.GetSchemaTable(out oTable);          
        }

		public override Result SetDataValue(string name, Object value)
		{
		  Result r = Result.Success;
		  switch (name.ToUpper())
		  {
		    
			case "PREFERENCESKEY" :  //Key
			  if (value is int)
			  {
				bool notify = false;
				bool raise = false;
                if ((int)value != _preferencesBaseData.PREFERENCESKEY) 
                {
                    _preferencesBaseData.SetDirty("PREFERENCESKEY");
                    raise = true;
                	notify = true;
                	//validation state of this object changed
                	IsValid = false;
                	IsLoaded = false;
                    _preferencesBaseData.PREFERENCESKEY = (int)value;
                }
                
				if (Component.IsEmptyValue(value))
                {
                    _preferencesBaseData.SetNull("PREFERENCESKEY");
                }
                else
                {
                    _preferencesBaseData.SetNotNull("PREFERENCESKEY");
                }
      
				//if a change to the innerlist has occurred, this will actually pass the values to its parent.
				if (notify)
					NotifyParent();
					
				if (raise)
                    InternalOnPropertyChanged("PREFERENCESKEY", _preferencesBaseData.PREFERENCESKEY);
			  }
			  else
			  	r = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
			  break;
			default:
				r = base.SetDataValue(name, value);
				break;
		  }
		  return r;
		}



		public override void SetDefaultValues()
		{
			_preferencesBaseData.ADDBY = NullDefault.StringDefault;
			_preferencesBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_preferencesBaseData.DATA = NullDefault.StringDefault;
			_preferencesBaseData.MODBY = NullDefault.StringDefault;
			_preferencesBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_preferencesBaseData.OBJKEY = NullDefault.StringDefault;
			_preferencesBaseData.OBJTYPE = NullDefault.StringDefault;
			_preferencesBaseData.PREFERENCESKEY = NullDefault.IntDefault;
			
			base.SetDefaultValues();
		}
	}
}
