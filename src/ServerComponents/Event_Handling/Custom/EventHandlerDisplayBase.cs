using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core.Data;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Queries;
using Welririx.Core.MetaData;

namespace Welririx.Core
{
	/// <summary>
	/// EventHandlerDisplayBase is the abstract base class for all EventHandlerDisplay business objects.
	/// </summary>
	[GeneratedCode("Contoso Generator Rev 8.4.0.0","8.4.0.0")]
	public abstract class EventHandlerDisplayBase : Welririx.Core.Business.Component, IEventHandlerDisplayBase
	{
		#region Protected Members

		[GeneratedCode("Contoso Generator Rev 8.4.0.0","8.4.0.0")]
		public class EventHandlerDisplayBaseData : ComponentData<EventHandlerDisplayBaseData>
		{
			#region Public Public Data

			/// <summary>
			/// Value matching the Column 'ADDBY'
			/// </summary>
			public string ADDBY;
			
			/// <summary>
			/// Value matching the Column 'ADDDTTM'
			/// </summary>
			public DateTime ADDDTTM;
			
			/// <summary>
			/// Value matching the Column 'EHDISPLAYKEY'
			/// </summary>
			public int EHDISPLAYKEY;
			
			/// <summary>
			/// Value matching the Column 'EXCEPTIONS'
			/// </summary>
			public string EXCEPTIONS;
			
			/// <summary>
			/// Value matching the Column 'METHODNAME'
			/// </summary>
			public string METHODNAME;
			
			/// <summary>
			/// Value matching the Column 'MODBY'
			/// </summary>
			public string MODBY;
			
			/// <summary>
			/// Value matching the Column 'MODDTTM'
			/// </summary>
			public DateTime MODDTTM;
			
			/// <summary>
			/// Value matching the Column 'SHOW'
			/// </summary>
			public string SHOW;
			
			/// <summary>
			/// Value matching the Column 'TYPE'
			/// </summary>
			public string TYPE;

			#endregion // End of Public Public Data

			/// <summary>
			/// Get the index number of the named column
			/// </summary>
			/// <param name="name">A column name</param> 
			/// <returns>The index number</returns>
			public override int GetColumnIndex(string name)
			{
				int iIndex = -1;
				switch (name.ToUpper())
				{
					case "ADDBY" :
					iIndex = 0;
					break;
					case "ADDDTTM" :
					iIndex = 1;
					break;
					case "EHDISPLAYKEY" :
					iIndex = 2;
					break;
					case "EXCEPTIONS" :
					iIndex = 3;
					break;
					case "METHODNAME" :
					iIndex = 4;
					break;
					case "MODBY" :
					iIndex = 5;
					break;
					case "MODDTTM" :
					iIndex = 6;
					break;
					case "SHOW" :
					iIndex = 7;
					break;
					case "TYPE" :
					iIndex = 8;
					break;
				}
				return iIndex;
			}//End GetColumnIndex

			/// <summary>
			/// Initialize the data object, constructor
			/// </summary>
			public EventHandlerDisplayBaseData() : base(9)
			{
			}

			/// <summary>
			/// Copy one data object to another
			/// </summary>
			/// <param name="from">from data object</param>
			/// <param name="to">to data object</param>
			protected override void Copy(EventHandlerDisplayBaseData from, EventHandlerDisplayBaseData to)
			{
				to.ADDBY=from.ADDBY;
				to.ADDDTTM=from.ADDDTTM;
				to.EHDISPLAYKEY=from.EHDISPLAYKEY;
				to.EXCEPTIONS=from.EXCEPTIONS;
				to.METHODNAME=from.METHODNAME;
				to.MODBY=from.MODBY;
				to.MODDTTM=from.MODDTTM;
				to.SHOW=from.SHOW;
				to.TYPE=from.TYPE;
			}// End Copy
			
		}//End of class EventHandlerDisplayBaseData

		#endregion // End of Protected Members
		
		#region Private Members
		/// <summary>
		/// Stores the actual object data
		/// </summary>
		private EventHandlerDisplayBaseData _eventHandlerDisplayBaseData = new EventHandlerDisplayBaseData();
		private static System.Object m_SchemaTableSync = new System.Object(); 
		/// <summary>
		/// SchemaTable
		/// </summary>
		protected static SchemaTable m_SchemaTable = null;
		#endregion // End of Private Members


		#region Constructors

		/// <summary>
		/// A constructor
		/// </summary>
		public EventHandlerDisplayBase() 		
		{
			m_sTableName = "EHDISPLAY";

			//pk
			this.KeyColumns.Add(new DBRef (m_sTableName, "EHDISPLAYKEY"));
			
			//uk					
			this.IDColumns.Add(new DBRef(m_sTableName, "EXCEPTIONS"));				
			this.IDColumns.Add(new DBRef(m_sTableName, "METHODNAME"));				
			this.IDColumns.Add(new DBRef(m_sTableName, "TYPE"));				
			
			//Add the default values
			SetDefaultValues();
		}//End EventHandlerDisplayBase

		/// <summary>
		/// Serialization constructor
		/// </summary>
		/// <param name="info">Serialization information</param>
		/// <param name="context">Streaming context</param>
		public EventHandlerDisplayBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			m_sTableName = "EHDISPLAY";

			//pk
			this.KeyColumns.Add(new DBRef (m_sTableName, "EHDISPLAYKEY"));
			
			//uk					
			this.IDColumns.Add(new DBRef(m_sTableName, "EXCEPTIONS"));				
			this.IDColumns.Add(new DBRef(m_sTableName, "METHODNAME"));				
			this.IDColumns.Add(new DBRef(m_sTableName, "TYPE"));				
			
			//Add the default values
			SetDefaultValues();
		} //End EventHandlerDisplayBase

		#endregion // Constructors

		#region Public Properties

		/// <summary>
		/// Property:Gets /sets the persistence value of the EHDISPLAYKEY property.
		/// </summary>
		public virtual int EventHandlerDisplayKey
		{
			get
			{
				return _eventHandlerDisplayBaseData.EHDISPLAYKEY;
			}//End Property Get
			set
			{
				bool boolToNotifyParentFlag = false;
				bool boolToNotifyOfPropertyChangeFlag = false;

				if(_eventHandlerDisplayBaseData.EHDISPLAYKEY != value)
				{
					_eventHandlerDisplayBaseData.SetDirty("EHDISPLAYKEY");					
					boolToNotifyOfPropertyChangeFlag = true;	
					IsValid=false;
					IsLoaded = false;
					boolToNotifyParentFlag = true;
				}//End if

				if (IsEmptyValue(value))
				{
					_eventHandlerDisplayBaseData.SetNull("EHDISPLAYKEY");
					_eventHandlerDisplayBaseData.EHDISPLAYKEY = NullDefault.IntDefault;
				}//End if
				else
				{
					_eventHandlerDisplayBaseData.SetNotNull("EHDISPLAYKEY");
					_eventHandlerDisplayBaseData.EHDISPLAYKEY = value;
				}//End else

				if (boolToNotifyParentFlag)
				{
					//if this key property has a value,it was matched and copied from the parent.
					//Notify the parent to update the matching parent col,
					NotifyParent();
				}//End if
				
				//Notify of the property changed
				if (boolToNotifyOfPropertyChangeFlag)
					InternalOnPropertyChanged("EHDISPLAYKEY",_eventHandlerDisplayBaseData.EHDISPLAYKEY);
			}//End Property Set
		}//End EHDISPLAYKEY

		/// <summary>
		/// Property:Gets/sets the persistence value of the EXCEPTIONS property.
		/// </summary>
		public virtual string ExceptionSpecifier
		{
			get
			{
				//if the object is not in memory , auto load it
				if (CanAutoLoad("EXCEPTIONS")) LoadByKey(); //if this property is ID , see if it needs to be loaded
				

				return _eventHandlerDisplayBaseData.EXCEPTIONS;
			}//End Property Get
			set
			{
				//if property is ID or unique key ,the object need to be valid in memory first before chaning sets its value
				if (CanAutoLoad("EXCEPTIONS")) LoadByKey();

				bool boolToNotifyOfPropertyChangeFlag = false;
				if (_eventHandlerDisplayBaseData.EXCEPTIONS != value)
				{
					_eventHandlerDisplayBaseData.SetDirty("EXCEPTIONS");
					boolToNotifyOfPropertyChangeFlag = true;
					IsValid=false;
					if (IsEmptyValue(value))
					{
						this.EventHandlerDisplayKey = NullDefault.IntDefault;
						
					}//End if
				}//End if

				if (IsEmptyValue(value))
				{
					_eventHandlerDisplayBaseData.SetNull("EXCEPTIONS");
					_eventHandlerDisplayBaseData.EXCEPTIONS = NullDefault.StringDefault;
				}//End if
				else
				{
					_eventHandlerDisplayBaseData.SetNotNull("EXCEPTIONS");
					
					_eventHandlerDisplayBaseData.EXCEPTIONS = value;
				}//End else
					
				//Notify of the property changed	
				if (boolToNotifyOfPropertyChangeFlag)
					InternalOnPropertyChanged("EXCEPTIONS",_eventHandlerDisplayBaseData.EXCEPTIONS);
			}//End Property Set
		}//End ExceptionSpecifier

		/// <summary>
		/// Property:Gets/sets the persistence value of the METHODNAME property.
		/// </summary>
		public virtual string MethodName
		{
			get
			{
				//if the object is not in memory , auto load it
				if (CanAutoLoad("METHODNAME")) LoadByKey(); //if this property is ID , see if it needs to be loaded
				

				return _eventHandlerDisplayBaseData.METHODNAME;
			}//End Property Get
			set
			{
				//if property is ID or unique key ,the object need to be valid in memory first before chaning sets its value
				if (CanAutoLoad("METHODNAME")) LoadByKey();

				bool boolToNotifyOfPropertyChangeFlag = false;
				if (_eventHandlerDisplayBaseData.METHODNAME != value)
				{
					_eventHandlerDisplayBaseData.SetDirty("METHODNAME");
					boolToNotifyOfPropertyChangeFlag = true;
					IsValid=false;
					if (IsEmptyValue(value))
					{
						this.EventHandlerDisplayKey = NullDefault.IntDefault;
						
					}//End if
				}//End if

				if (IsEmptyValue(value))
				{
					_eventHandlerDisplayBaseData.SetNull("METHODNAME");
					_eventHandlerDisplayBaseData.METHODNAME = NullDefault.StringDefault;
				}//End if
				else
				{
					_eventHandlerDisplayBaseData.SetNotNull("METHODNAME");
					
					_eventHandlerDisplayBaseData.METHODNAME = value;
				}//End else
					
				//Notify of the property changed	
				if (boolToNotifyOfPropertyChangeFlag)
					InternalOnPropertyChanged("METHODNAME",_eventHandlerDisplayBaseData.METHODNAME);
			}//End Property Set
		}//End MethodName

		/// <summary>
		/// Property:Gets/sets the persistence value of the SHOW property.
		/// </summary>
		public virtual bool Show
		{
			get
			{
				//if the object is not in memory , auto load it
				if (CanAutoLoad("SHOW")) LoadByKey(); //if this property is ID , see if it needs to be loaded
				

				return (_eventHandlerDisplayBaseData.SHOW=="Y");
			}//End Property Get
			set
			{
				//if property is ID or unique key ,the object need to be valid in memory first before chaning sets its value
				if (CanAutoLoad("SHOW")) LoadByKey();

				bool boolToNotifyOfPropertyChangeFlag = false;
				if (_eventHandlerDisplayBaseData.SHOW != (value ? "Y" : "N"))
				{
					_eventHandlerDisplayBaseData.SetDirty("SHOW");
					boolToNotifyOfPropertyChangeFlag = true;
				}//End if

				if (IsEmptyValue(value))
				{
					_eventHandlerDisplayBaseData.SetNull("SHOW");
					_eventHandlerDisplayBaseData.SHOW = "N";
				}//End if
				else
				{
					_eventHandlerDisplayBaseData.SetNotNull("SHOW");
					
					_eventHandlerDisplayBaseData.SHOW = value ? "Y" : "N";
				}//End else
					
				//Notify of the property changed	
				if (boolToNotifyOfPropertyChangeFlag)
					InternalOnPropertyChanged("SHOW",_eventHandlerDisplayBaseData.SHOW);
			}//End Property Set
		}//End Show

		/// <summary>
		/// Property:Gets/sets the persistence value of the TYPE property.
		/// </summary>
		public virtual string Type
		{
			get
			{
				//if the object is not in memory , auto load it
				if (CanAutoLoad("TYPE")) LoadByKey(); //if this property is ID , see if it needs to be loaded
				

				return _eventHandlerDisplayBaseData.TYPE;
			}//End Property Get
			set
			{
				//if property is ID or unique key ,the object need to be valid in memory first before chaning sets its value
				if (CanAutoLoad("TYPE")) LoadByKey();

				bool boolToNotifyOfPropertyChangeFlag = false;
				if (_eventHandlerDisplayBaseData.TYPE != value)
				{
					_eventHandlerDisplayBaseData.SetDirty("TYPE");
					boolToNotifyOfPropertyChangeFlag = true;
					IsValid=false;
					if (IsEmptyValue(value))
					{
						this.EventHandlerDisplayKey = NullDefault.IntDefault;
						
					}//End if
				}//End if

				if (IsEmptyValue(value))
				{
					_eventHandlerDisplayBaseData.SetNull("TYPE");
					_eventHandlerDisplayBaseData.TYPE = NullDefault.StringDefault;
				}//End if
				else
				{
					_eventHandlerDisplayBaseData.SetNotNull("TYPE");
					
					_eventHandlerDisplayBaseData.TYPE = value;
				}//End else
					
				//Notify of the property changed	
				if (boolToNotifyOfPropertyChangeFlag)
					InternalOnPropertyChanged("TYPE",_eventHandlerDisplayBaseData.TYPE);
			}//End Property Set
		}//End Type

		/// <summary>
		/// The System License value of this Component
		/// </summary>
		public override string SystemLicense 
		{ 
			get
			{
				return "";
			}//End Get
		}//End Property

		#endregion // End Public Properties

		/// <summary>
		/// Internal data object used for getting the underlying data store.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Never)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _eventHandlerDisplayBaseData; }
		}//End Property

		/// <summary>
		/// Check All Required Columns specified by the component if required columns are null
		/// </summary>
		/// <returns>Returns true when All Required Columns are not null otherwise returns false</returns>
		protected override Result CheckAllRequired()
		{
			Result sReturn = Result.Success;

			sReturn = base.CheckAllRequired();
			
			
			return sReturn;
		}//End Function

		/// <summary>
		/// Checks that unique keys correctly point to children which are persisted in the database
		/// </summary>
		/// <returns>True for all checks pass indicating that children are correctly referenced by unique key values of this object</returns>
		protected override Result CheckChildrenInDatabase()
		{
			Result sReturn=Result.Success;

			sReturn = base.CheckChildrenInDatabase();
			
			return sReturn;
		}//End Function

		/// <summary>
		/// Get the Data Value of the DataColumn in string format.
		/// </summary>
		/// <param name="name">data column Name </param>
		/// <returns>the corresponding data value of the column name</returns>
		public override object GetDataValue(string name)
		{
			object oRValue = null;
			switch(name.ToUpper())
			{

				case "ADDBY" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.ADDBY;
					break;
				case "ADDDTTM" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.ADDDTTM;
					break;
				case "EHDISPLAYKEY" : 
				oRValue = _eventHandlerDisplayBaseData.EHDISPLAYKEY;
					break;
				case "EXCEPTIONS" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.EXCEPTIONS;
					break;
				case "METHODNAME" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.METHODNAME;
					break;
				case "MODBY" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.MODBY;
					break;
				case "MODDTTM" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.MODDTTM;
					break;
				case "SHOW" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.SHOW;
					break;
				case "TYPE" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				oRValue = _eventHandlerDisplayBaseData.TYPE;
					break;
				default:
					oRValue = base.GetDataValue(name);
					break;
			}//End switch
			return oRValue;
		}//End Function
		
		/// <summary>
		/// Gets the Foreign Key Relationships of this object.
		/// </summary>
		/// <param name="oFKRelationships">referenced relationship pool</param>
		/// <returns>Success always</returns>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result sReturn = Result.Success;

			return sReturn;
		}//End Function	

		/// <summary>
		/// Gets a schema table object that describes this component
		/// </summary>
		/// <param name="oTable">the referenced schema table object</param>
		/// <returns>Success if operation succeeds</returns>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			Result rsTable = Result.Success;

			if (m_SchemaTable==null)
			{
				lock(m_SchemaTableSync)
				{
					if (m_SchemaTable==null)
					{
							oTable = new SchemaTable();
							
							//Set the properties of the Schema object
							oTable.Name = "EHDISPLAY";
							oTable.Owner = "Core";
							oTable.CommonID = "EventHandlerDisplay";
							oTable.ProductFamily = "Core";
							oTable.HasNullRec = false;
							oTable.Moniker = "Welririx.Core.EventHandlerDisplay";
							oTable.TableType = TableType.Table;

							//Column Initalization
							SchemaColumn col;

							col=new SchemaColumn();
							col.Name = "ADDBY";
							col.CommonID = "AddedBy";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 30;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							oTable.Columns.Add("ADDBY", col);
  						
						
							col=new SchemaColumn();
							col.Name = "ADDDTTM";
							col.CommonID = "AddedDateTime";
							col.DataType = "T";
							col.ParentObject = oTable;
							col.Length = 0;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "GETDATE()";
							col.HasCheckConstraint = false;
							oTable.Columns.Add("ADDDTTM", col);
  						
						
							col=new SchemaColumn();
							col.Name = "EHDISPLAYKEY";
							col.CommonID = "EventHandlerDisplayKey";
							col.DataType = "I";
							col.ParentObject = oTable;
							col.Length = 0;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							col.Key = "PRIMARY";
							col.RefTable =  "ZEQ_EHDISPLAY";
							oTable.PrimaryKeyColl.Add("EHDISPLAYKEY");
							oTable.Columns.Add("EHDISPLAYKEY", col);
  						
						
							col=new SchemaColumn();
							col.Name = "EXCEPTIONS";
							col.CommonID = "ExceptionSpecifier";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 256;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							col.Key = "UNIQUE";
							oTable.UniqueConstraintColl.Add("ExceptionSpecifier");
							oTable.Columns.Add("EXCEPTIONS", col);
  						
						
							col=new SchemaColumn();
							col.Name = "MODBY";
							col.CommonID = "LastModifiedBy";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 30;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							oTable.Columns.Add("MODBY", col);
  						
						
							col=new SchemaColumn();
							col.Name = "MODDTTM";
							col.CommonID = "LastModifiedDateTime";
							col.DataType = "T";
							col.ParentObject = oTable;
							col.Length = 0;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							oTable.Columns.Add("MODDTTM", col);
  						
						
							col=new SchemaColumn();
							col.Name = "METHODNAME";
							col.CommonID = "MethodName";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 128;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							col.Key = "UNIQUE";
							oTable.UniqueConstraintColl.Add("MethodName");
							oTable.Columns.Add("METHODNAME", col);
  						
						
							col=new SchemaColumn();
							col.Name = "SHOW";
							col.CommonID = "Show";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 1;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "N";
							col.HasCheckConstraint = true;
							oTable.Columns.Add("SHOW", col);
						
					
							col=new SchemaColumn();
							col.Name = "TYPE";
							col.CommonID = "Type";
							col.DataType = "V";
							col.ParentObject = oTable;
							col.Length = 128;
							col.UseSearchOrder = 0;
							col.ShowSearchOrder = 0;
							col.DefaultValue = "";
							col.HasCheckConstraint = false;
							col.Key = "UNIQUE";
							oTable.UniqueConstraintColl.Add("Type");
							oTable.Columns.Add("TYPE", col);
  						

						m_SchemaTable = oTable;
					}//End if
				}//End lock
			}//End if
			
			oTable = m_SchemaTable;
			return rsTable;
		}//End Function

		/// <summary>
		/// Gets the name of the component associated with an FK common ID
		/// </summary>
		/// <param name="sFKCommonID">the FK Common ID</param>
		/// <returns>the table name</returns>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			string sReturn=null;

			return (sReturn);
		}//End Function
		
			/// <summary>
		    /// Gets a schema table object that describes this component
			/// </summary>
			/// <param name="oTable">the referenced schema table object</param>
			/// <returns>Success if operation succeeds</returns>
			protected override Result GetTheSchemaTable(out SchemaTable oTable)
			{
				Result sReturn=Result.Success;
				oTable=null;
				
				sReturn= GetSchemaTable(out oTable);
				
				//Call Parent Method to append its own columnes to the schema
				if (sReturn.IsSuccess == true)
				sReturn= AppendParentClassColumnsToSchema(ref oTable);
				return sReturn;
				
			}//End Function
		/// <summary>
		/// Sets the Data Value of the Database Column in string format.
		/// </summary>
		/// <param name="name">db column name </param>
		/// <param name="value">the value to set to the column value</param>
		public override Result SetDataValue(string name, object value)
		{
			Result sReturn = Result.Success;

			switch(name.ToUpper())
			{

				case "ADDBY" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.ADDBY)
					{
						_eventHandlerDisplayBaseData.SetDirty("ADDBY");
						_eventHandlerDisplayBaseData.ADDBY = (string) value;
						InternalOnPropertyChanged("ADDBY",_eventHandlerDisplayBaseData.ADDBY);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("ADDBY");
					else
						_eventHandlerDisplayBaseData.SetNotNull("ADDBY");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				case "ADDDTTM" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is DateTime)
				{
					if ((DateTime) value != _eventHandlerDisplayBaseData.ADDDTTM)
					{
						_eventHandlerDisplayBaseData.SetDirty("ADDDTTM");
						_eventHandlerDisplayBaseData.ADDDTTM = (DateTime) value;
						InternalOnPropertyChanged("ADDDTTM",_eventHandlerDisplayBaseData.ADDDTTM);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("ADDDTTM");
					else
						_eventHandlerDisplayBaseData.SetNotNull("ADDDTTM");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.DateTime",Convert.ToString(value)));
				}//End else
					break;
				case "EHDISPLAYKEY" : 
				if (value is int)
				{
					if ((int) value != _eventHandlerDisplayBaseData.EHDISPLAYKEY)
					{
						_eventHandlerDisplayBaseData.SetDirty("EHDISPLAYKEY");
						IsValid=false;
						IsLoaded = false;
						_eventHandlerDisplayBaseData.EHDISPLAYKEY = (int) value;
						NotifyParent();
						InternalOnPropertyChanged("EHDISPLAYKEY",_eventHandlerDisplayBaseData.EHDISPLAYKEY);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("EHDISPLAYKEY");
					else
						_eventHandlerDisplayBaseData.SetNotNull("EHDISPLAYKEY");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.Int32",Convert.ToString(value)));
				}//End else
					break;
				case "EXCEPTIONS" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.EXCEPTIONS)
						{
						_eventHandlerDisplayBaseData.SetDirty("EXCEPTIONS");
						IsValid=false;
						_eventHandlerDisplayBaseData.EXCEPTIONS = (string) value;
						InternalOnPropertyChanged("EXCEPTIONS",_eventHandlerDisplayBaseData.EXCEPTIONS);
						if (IsEmptyValue(value))
						{
							this.SetDataValue("EHDISPLAYKEY",NullDefault.IntDefault);
						}//End if	
						}//End if

					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("EXCEPTIONS");
					else
						_eventHandlerDisplayBaseData.SetNotNull("EXCEPTIONS");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				case "METHODNAME" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.METHODNAME)
						{
						_eventHandlerDisplayBaseData.SetDirty("METHODNAME");
						IsValid=false;
						_eventHandlerDisplayBaseData.METHODNAME = (string) value;
						InternalOnPropertyChanged("METHODNAME",_eventHandlerDisplayBaseData.METHODNAME);
						if (IsEmptyValue(value))
						{
							this.SetDataValue("EHDISPLAYKEY",NullDefault.IntDefault);
						}//End if	
						}//End if

					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("METHODNAME");
					else
						_eventHandlerDisplayBaseData.SetNotNull("METHODNAME");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				case "MODBY" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.MODBY)
					{
						_eventHandlerDisplayBaseData.SetDirty("MODBY");
						_eventHandlerDisplayBaseData.MODBY = (string) value;
						InternalOnPropertyChanged("MODBY",_eventHandlerDisplayBaseData.MODBY);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("MODBY");
					else
						_eventHandlerDisplayBaseData.SetNotNull("MODBY");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				case "MODDTTM" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is DateTime)
				{
					if ((DateTime) value != _eventHandlerDisplayBaseData.MODDTTM)
					{
						_eventHandlerDisplayBaseData.SetDirty("MODDTTM");
						_eventHandlerDisplayBaseData.MODDTTM = (DateTime) value;
						InternalOnPropertyChanged("MODDTTM",_eventHandlerDisplayBaseData.MODDTTM);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("MODDTTM");
					else
						_eventHandlerDisplayBaseData.SetNotNull("MODDTTM");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.DateTime",Convert.ToString(value)));
				}//End else
					break;
				case "SHOW" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.SHOW)
					{
						_eventHandlerDisplayBaseData.SetDirty("SHOW");
						_eventHandlerDisplayBaseData.SHOW = (string) value;
						InternalOnPropertyChanged("SHOW",_eventHandlerDisplayBaseData.SHOW);
					}//End if
						
					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("SHOW");
					else
						_eventHandlerDisplayBaseData.SetNotNull("SHOW");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				case "TYPE" : 
				//if the object is not in memory , auto load it
				if (CanAutoLoad(name)) LoadByKey(); //if this property is ID , see if it needs to be loaded
				if (value is String)
				{
					if ((String) value != _eventHandlerDisplayBaseData.TYPE)
						{
						_eventHandlerDisplayBaseData.SetDirty("TYPE");
						IsValid=false;
						_eventHandlerDisplayBaseData.TYPE = (string) value;
						InternalOnPropertyChanged("TYPE",_eventHandlerDisplayBaseData.TYPE);
						if (IsEmptyValue(value))
						{
							this.SetDataValue("EHDISPLAYKEY",NullDefault.IntDefault);
						}//End if	
						}//End if

					if (IsEmptyValue(value))
						_eventHandlerDisplayBaseData.SetNull("TYPE");
					else
						_eventHandlerDisplayBaseData.SetNotNull("TYPE");
				}//End if
				else
				{
					sReturn = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",name,"System.String",Convert.ToString(value)));
				}//End else
					break;
				default:
					sReturn = base.SetDataValue(name,value);
					break;
			}//End switch

			return sReturn;
		}//End Function

		/// <summary>
		/// Sets all members to their default values specified in the database
		/// </summary>
		public override void SetDefaultValues()
		{
			_eventHandlerDisplayBaseData.ADDBY = NullDefault.StringDefault;
			_eventHandlerDisplayBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_eventHandlerDisplayBaseData.EHDISPLAYKEY = NullDefault.IntDefault;
			_eventHandlerDisplayBaseData.EXCEPTIONS = NullDefault.StringDefault;
			_eventHandlerDisplayBaseData.METHODNAME = NullDefault.StringDefault;
			_eventHandlerDisplayBaseData.MODBY = NullDefault.StringDefault;
			_eventHandlerDisplayBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_eventHandlerDisplayBaseData.SHOW = "N";
			_eventHandlerDisplayBaseData.TYPE = NullDefault.StringDefault;

			//Calling Parent "Column" Set Default Values
			base.SetDefaultValues();

		}//End Function

	}//End Class
		
}//End Namespace
