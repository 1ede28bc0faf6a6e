using System;

using System.CodeDom.Compiler;

using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Logging;
using Welririx.Core.Transactions;
using Welririx.Core.AccessControl;
using Welririx.Core.BatchProcessing;


namespace Welririx.Core
{
	/// <summary>
	/// Business Object EventHandlerCollection ISD
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public class EventHandlerCollectionBase : ComponentCollection, IEventHandlerCollectionBase
	{

		#region Public Constructors

		/// <summary>
		/// public EventHandlerCollectionBase constructor.
		/// </summary>
		public EventHandlerCollectionBase()
		{
			this.m_sTableName = "EVENTHANDLER";
			KeyColumns.Add(new DBRef(this.m_sTableName, "HANDLERKEY"));
			IDColumns.Add(new DBRef(this.m_sTableName, "EVENTKEY"));
			IDColumns.Add(new DBRef(this.m_sTableName, "HANDLERDISPNAME"));
			ParentLinkages.Add(new DBParentLinkage("EVENTKEY","EVENTKEY","HANSENEVENT"));
			SetDefaultValues();
		}
		#endregion
		#region Serialization Constructor

		/// <summary>
		/// Restructures the class from the stream.
		/// </summary>
		public EventHandlerCollectionBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			m_sTableName = "EVENTHANDLER";
			KeyColumns.Add(new DBRef(this.m_sTableName, "HANDLERKEY"));
			IDColumns.Add(new DBRef(this.m_sTableName, "EVENTKEY"));
			IDColumns.Add(new DBRef(this.m_sTableName, "HANDLERDISPNAME"));
			ParentLinkages.Add(new DBParentLinkage("EVENTKEY","EVENTKEY","HANSENEVENT"));
			SetDefaultValues();
		}
		#endregion

		#region Access Properties and Methods
		/// <summary>
		/// Child Moniker
		/// </summary>
		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.Core.EventHandler";
			}
		}

		public virtual int Event
		{
			get{
				if (CanAutoLoad("EVENTKEY"))
				LoadByKey();
				return _eventHandlerBaseData.EVENTKEY;}
			set
			{
				if (CanAutoLoad("EVENTKEY"))
				LoadByKey();
				bool dataChanged = false;
				
				if (this._eventHandlerBaseData.EVENTKEY != value)
				{
					_eventHandlerBaseData.SetDirty("EVENTKEY");
					dataChanged = true;
					 
					this.IsValid = false;
					
					if (Component.IsEmptyValue(value))
					{
						this.HandlerKey = NullDefault.IntDefault;
					}
				}
				
				if (Component.IsEmptyValue(value))
				{
					this._eventHandlerBaseData.SetNull("EVENTKEY");
					this._eventHandlerBaseData.EVENTKEY = NullDefault.IntDefault;
				} 
				else
				{
					this._eventHandlerBaseData.SetNotNull("EVENTKEY");
					this._eventHandlerBaseData.EVENTKEY = value;
				}
				if (dataChanged)
					InternalOnPropertyChanged("EVENTKEY",this._eventHandlerBaseData.EVENTKEY);	
			}
		} 
		
		public virtual int HandlerKey
		{
			get{return _eventHandlerBaseData.HANDLERKEY;}
			set
			{
				bool dataChanged = false;
				
				bool propertyChanged = false;
				if (this._eventHandlerBaseData.HANDLERKEY != value)
				{
					_eventHandlerBaseData.SetDirty("HANDLERKEY");
					propertyChanged = true;
					 
					this.IsValid = false;
					 
					this.IsLoaded = false;
					
					dataChanged = true;
				}
				
				if (Component.IsEmptyValue(value))
				{
					this._eventHandlerBaseData.SetNull("HANDLERKEY");
					this._eventHandlerBaseData.HANDLERKEY = NullDefault.IntDefault;
				} 
				else
				{
					this._eventHandlerBaseData.SetNotNull("HANDLERKEY");
					this._eventHandlerBaseData.HANDLERKEY = value;
				}
				if (dataChanged)
					base.NotifyParent();
				
				if (propertyChanged)
					InternalOnPropertyChanged("HANDLERKEY",this._eventHandlerBaseData.HANDLERKEY);	
			}
		} 
		
		private const string szLicense = "";

		public override string SystemLicense
		{
			get{return szLicense;}
		}
		
		/// <summary>
		/// Welririx.Core.Business.IComponent Methods and Properties
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.ThirdParty)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _eventHandlerBaseData;
			}
		}

		/// <summary>
		/// 
		/// Physical calls GetDataValue on our data-store if name is not null, 
		/// otherwise, calls Component.GetDataValue(name).
		/// </summary>
		public override object GetDataValue(String name)
		{
			object data = null;
			switch (name.ToUpper())
			{
				case "EVENTKEY":
					if (CanAutoLoad(name))
						LoadByKey();
					data = _eventHandlerBaseData.EVENTKEY;
					break;
				case "HANDLERKEY":
					data = _eventHandlerBaseData.HANDLERKEY;
					break;
				default:
					  data = base.GetDataValue(name);
					break;
			}
			return data;
		
		}

        /// <summary>
        /// Returns the table schema object that represents this collection.
        /// </summary>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return EventHandlerBase.GetSchemaTable(out oTable);
        }

		/// <summary>
		/// Returns the table schema object that represents this collection.
		/// </summary>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
	        return EventHandlerBase.GetSchemaTable(out oTable);
		}

		/// 
		/// Physical calls SetDataValue on our data-store if name is not null, 
		/// otherwise, calls Component.SetDataValue(name, value).
		/// 
		public override Result SetDataValue(String name, object value)
		{
			Result result = Result.Success;
		
			switch (name.ToUpper())
			{
				case "EVENTKEY":
					if (CanAutoLoad(name))
					LoadByKey();
					if (value is Int32)
					{
						if ((int)value != _eventHandlerBaseData.EVENTKEY)
						{
							this._eventHandlerBaseData.SetDirty("EVENTKEY");
							this.IsValid = false;
						}
						this._eventHandlerBaseData.EVENTKEY = (int)value;
						InternalOnPropertyChanged("EVENTKEY", _eventHandlerBaseData.EVENTKEY);
						
						if (Component.IsEmptyValue(value))
						{
							this.SetDataValue("HANDLERKEY", NullDefault.IntDefault);
						}
						
						if (Component.IsEmptyValue(value))
						{
							this._eventHandlerBaseData.SetNull("EVENTKEY");
						} else 
						{
							this._eventHandlerBaseData.SetNotNull("EVENTKEY");
						}
					}
					else
					{
						result = new Result(newSysMsgs.E_ILLEGALARG, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				case "HANDLERKEY":
					if (value is Int32)
					{
						if ((int)value != _eventHandlerBaseData.HANDLERKEY)
						{
							this._eventHandlerBaseData.SetDirty("HANDLERKEY");
							this.IsValid = false;
							if (this.IsLoaded)
							{
								// Empty cached data-store
								this.RemoveAll();
								this.IsLoaded = false;
							}
						}
						this._eventHandlerBaseData.HANDLERKEY = (int)value;
						base.NotifyParent();
						InternalOnPropertyChanged("HANDLERKEY", _eventHandlerBaseData.HANDLERKEY);
						
						if (Component.IsEmptyValue(value))
						{
							this._eventHandlerBaseData.SetNull("HANDLERKEY");
						} else 
						{
							this._eventHandlerBaseData.SetNotNull("HANDLERKEY");
						}
					}
					else
					{
						result = new Result(newSysMsgs.E_ILLEGALARG, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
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
			_eventHandlerBaseData.ACTIVE = "N";
			_eventHandlerBaseData.ADDBY = NullDefault.StringDefault;
			_eventHandlerBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_eventHandlerBaseData.CLASSNAME = NullDefault.StringDefault;
			_eventHandlerBaseData.DLLNAME = NullDefault.StringDefault;
			_eventHandlerBaseData.DLLVERSION = NullDefault.StringDefault;
			_eventHandlerBaseData.EVENTKEY = NullDefault.IntDefault;
	
			_eventHandlerBaseData.EXECORDER = NullDefault.IntDefault;
			_eventHandlerBaseData.EXTDLLS = NullDefault.StringDefault;
			_eventHandlerBaseData.HANDLERDISPNAME = NullDefault.StringDefault;
			_eventHandlerBaseData.HANDLERKEY = NullDefault.IntDefault;
			_eventHandlerBaseData.HTMLCOMMENTS = NullDefault.StringDefault;
			_eventHandlerBaseData.METHODNAME = NullDefault.StringDefault;
			_eventHandlerBaseData.MODBY = NullDefault.StringDefault;
			_eventHandlerBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_eventHandlerBaseData.NAMESPACE = NullDefault.StringDefault;
			_eventHandlerBaseData.SOURCECODE = NullDefault.StringDefault;
			
			// Set any defaults defined in base classes.
			base.SetDefaultValues();
			
		}
		#endregion

		#region EventHandlerBaseData
		/// <summary>
		/// The data table definiton represented by the collection
		/// </summary>
		EventHandlerBase.EventHandlerBaseData _eventHandlerBaseData = new 
			EventHandlerBase.EventHandlerBaseData();
		#endregion
	} 
} 
