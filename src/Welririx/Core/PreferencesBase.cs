using System;
using System.Xml.Serialization;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Core.Data;
using System.CodeDom.Compiler;

namespace Welririx.Core{
	/// <summary>
	/// Provides all the basic operations for the <c>%Preferences</c> business component.
	/// </summary>
	[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	abstract public class PreferencesBase : Component, IPreferencesBase
	{
		/// <summary>
		/// Defines the underlying data store used to store data in memory.
		/// </summary>
		protected static SchemaTable m_SchemaTable;

		PreferencesBaseData _preferencesBaseData = new PreferencesBaseData();
		
		/// <summary>
		/// Tracks changes and managed data for the <c>%Preferences</c> component.
		/// </summary>
		[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public  class PreferencesBaseData: ComponentData<PreferencesBaseData>
		{
			public string ADDBY;
			public DateTime ADDDTTM;
			public string DATA;
			public string MODBY;
			public DateTime MODDTTM;
			public string OBJKEY;
			public string OBJTYPE;
			public int PREFERENCESKEY;
			
			public PreferencesBaseData()
				:base(8)
			{
			}

			public override int GetColumnIndex(string name)
			{
				int index = -1;
				switch (name.ToUpper())
				{
					case "ADDBY":
						index = 0;
						break;
					case "ADDDTTM":
						index = 1;
						break;
					case "DATA":
						index = 2;
						break;
					case "MODBY":
						index = 3;
						break;
					case "MODDTTM":
						index = 4;
						break;
					case "OBJKEY":
						index = 5;
						break;
					case "OBJTYPE":
						index = 6;
						break;
					case "PREFERENCESKEY":
						index = 7;
						break;
				}
				return index;
			}
            protected override void Copy(PreferencesBaseData from, PreferencesBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.DATA = from.DATA;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.OBJKEY = from.OBJKEY;
				to.OBJTYPE = from.OBJTYPE;
				to.PREFERENCESKEY = from.PREFERENCESKEY;
			}
		}
		
		/// <summary>
		/// Default constructor for the <c>PreferencesBase</c> class.
		/// </summary>
		public PreferencesBase()
		{
			m_sTableName = "PREFERENCES";

			// Specify PreferencesKey as a key column.
			this.KeyColumns.Add(new DBRef(this.m_sTableName, @"PREFERENCESKEY"));

			// Specify ObjectKey as an ID column.
			IDColumns.Add(new DBRef(this.m_sTableName, "OBJKEY"));

			// Specify ObjectType as an ID column.
			IDColumns.Add(new DBRef(this.m_sTableName, "OBJTYPE"));
			SetDefaultValues();
		}

		/// <summary>
		/// Constructor used for .NET serialization of the <c>PreferencesBase</c> class.
		/// </summary>
		/// <param name="info">The <c>SerializationInfo</c> object containing serialized data.</param>
		/// <param name="context">The <c>StreamingContext</c> object the data was serialized to.</param>
		public PreferencesBase(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base (info, context) 
		{
			m_sTableName = "PREFERENCES";

			// Specify PreferencesKey as a key column.
			this.KeyColumns.Add(new DBRef(this.m_sTableName, @"PREFERENCESKEY"));

			// Specify ObjectKey as an ID column.
			IDColumns.Add(new DBRef(this.m_sTableName, "OBJKEY"));

			// Specify ObjectType as an ID column.
			IDColumns.Add(new DBRef(this.m_sTableName, "OBJTYPE"));
			SetDefaultValues();
		}

		public virtual string Data

		{

			get
			{
				if (base.CanAutoLoad(@"DATA"))
				   { LoadByKey(); }
				 return  _preferencesBaseData.DATA;
			}
			set
			{
				if (base.CanAutoLoad(@"DATA"))
				   { LoadByKey(); }

				bool valueChanged = false;
				if (_preferencesBaseData.DATA != value)
				{
					_preferencesBaseData.SetDirty("DATA");
					valueChanged = true;
				}
				if (IsEmptyValue(value))
				{
					_preferencesBaseData.SetNull("DATA");
					_preferencesBaseData.DATA = NullDefault.StringDefault;
				}
				else
				{
					_preferencesBaseData.SetNotNull("DATA");
				   _preferencesBaseData.DATA = value;
				}
				if (valueChanged)
				{
					InternalOnPropertyChanged("DATA", _preferencesBaseData.DATA );
				}
			}
		}

		public virtual string ObjectKey
		{
			get
			{
				if (base.CanAutoLoad(@"OBJKEY"))
				   { LoadByKey(); }
				 return  _preferencesBaseData.OBJKEY;
			}
			set
			{
				if (base.CanAutoLoad(@"OBJKEY"))
				   { LoadByKey(); }

				bool valueChanged = false;
				if (_preferencesBaseData.OBJKEY != value)
				{
					_preferencesBaseData.SetDirty("OBJKEY");
					valueChanged = true;
					IsValid = false;
					if (IsEmptyValue(value))
					{
						PreferencesKey = NullDefault.IntDefault;
					}
				}
				if (IsEmptyValue(value))
				{
					_preferencesBaseData.SetNull("OBJKEY");
					_preferencesBaseData.OBJKEY = NullDefault.StringDefault;
				}
				else
				{
					_preferencesBaseData.SetNotNull("OBJKEY");
				   _preferencesBaseData.OBJKEY = value;
				}
				if (valueChanged)
				{
					InternalOnPropertyChanged("OBJKEY", _preferencesBaseData.OBJKEY );
				}
			}
		}

		public virtual string ObjectType
		{
			get
			{
				if (base.CanAutoLoad(@"OBJTYPE"))
				   { LoadByKey(); }
				 return  _preferencesBaseData.OBJTYPE;
			}
			set
			{
				if (base.CanAutoLoad(@"OBJTYPE"))
				   { LoadByKey(); }

				bool valueChanged = false;
				if (_preferencesBaseData.OBJTYPE != value)
				{
					_preferencesBaseData.SetDirty("OBJTYPE");
					valueChanged = true;
					IsValid = false;
					if (IsEmptyValue(value))
					{
						PreferencesKey = NullDefault.IntDefault;
					}
				}
				if (IsEmptyValue(value))
				{
					_preferencesBaseData.SetNull("OBJTYPE");
					_preferencesBaseData.OBJTYPE = NullDefault.StringDefault;
				}
				else
				{
					_preferencesBaseData.SetNotNull("OBJTYPE");
				   _preferencesBaseData.OBJTYPE = value;
				}
				if (valueChanged)
				{
					InternalOnPropertyChanged("OBJTYPE", _preferencesBaseData.OBJTYPE );
				}
			}
		}

		
		/// <summary>
		/// This is the unique identifier for the record and is the key used for searches
		/// and data requests.
		/// </summary>
		public virtual int PreferencesKey
		{
			get
			{
				return  _preferencesBaseData.PREFERENCESKEY;
			}
			set
			{
				bool notifyParent = false;
				bool valueChanged = false;
				if (_preferencesBaseData.PREFERENCESKEY != value)
				{
					_preferencesBaseData.SetDirty("PREFERENCESKEY");
					valueChanged = true;
					IsValid = false;
					IsLoaded = false;
					notifyParent = true;
				}
				if (IsEmptyValue(value))
				{
					_preferencesBaseData.SetNull("PREFERENCESKEY");
					_preferencesBaseData.PREFERENCESKEY = NullDefault.IntDefault;
				}
				else
				{
					_preferencesBaseData.SetNotNull("PREFERENCESKEY");
				   _preferencesBaseData.PREFERENCESKEY = value;
				}
				if (notifyParent)
				{
					NotifyParent();
				}
				if (valueChanged)
				{
					InternalOnPropertyChanged("PREFERENCESKEY", _preferencesBaseData.PREFERENCESKEY );
				}
			}
		}

		/// <summary>
		/// Retrieves the system license in string format.
		/// </summary>
		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the underlying data object.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.CUC)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return this._preferencesBaseData;
			}
		}

		/// <summary>
		/// Validates that all required columns have non null values.
		/// </summary>
		/// <returns><c>Result</c> object indicating success/failure.</returns>
		protected override Result CheckAllRequired()
		{
			Result result = Result.Success;

			result = base.CheckAllRequired();

			return result;
		}

		/// <summary>
		/// Checks that the children of this component exist in the database.
		/// </summary>
		/// <returns><c>Result</c> object indicating success/failure.</returns>
		protected override Result CheckChildrenInDatabase() 
		{
			// Initialize the Result object.
			Result result = Result.Success;
			
			result = base.CheckChildrenInDatabase();
			return result;
		}

		/// <summary>
		/// Returns the value of a specified column.
		/// </summary>
		/// <param name="name">The name of the column.</param>
		/// <returns>The value of the column.</returns>
		public override object GetDataValue(string name)
		{
			object value = null;

			switch (name.ToUpper())
			{
				case @"ADDBY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.ADDBY;
					break;
				case @"ADDDTTM":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.ADDDTTM;
					break;
				case @"DATA":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.DATA;
					break;
				case @"MODBY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.MODBY;
					break;
				case @"MODDTTM":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.MODDTTM;
					break;
				case @"OBJKEY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.OBJKEY;
					break;
				case @"OBJTYPE":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					value = _preferencesBaseData.OBJTYPE;
					break;
				case @"PREFERENCESKEY":
					value = _preferencesBaseData.PREFERENCESKEY;
					break;
				default:
					value = base.GetDataValue(name);
					break;
			}
			return value;
		}

		/// <summary>
		/// Gets the foreign key relationships for the <c>%Preferences</c> component.
		/// </summary>
		/// <param name="oFKRelationships">The <c>RelationPool</c> object that will contain the foreign key relationships for the <c>%Preferences</c> component.</param>
		/// <returns><c>Result</c> object indicating success/failure.</returns>
		static public Result GetFKRelationships(ref RelationPool oFKRelationships)
		{
			Result result = Result.Success;
			return result;
		}

		private static object m_SchemaTableSync = new object();

		/// <summary>
		/// Returns a <c>SchemaTable</c> object that corresponds to the <c>%Preferences</c> component.
		/// </summary>
		/// <param name="oTable">The <c>SchemaTable</c> object that corresponds to the <c>%Preferences</c> component.</param>
		/// <returns><c>Result</c> object indicating success/failure.</returns>
		static public Result GetSchemaTable(out SchemaTable oTable)
		{
			Result result = Result.Success;
			if (m_SchemaTable == null)
			{
				lock (m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
						oTable = new SchemaTable();
						oTable.Name = "PREFERENCES";
						oTable.Owner = "Core";
						oTable.CommonID = "Preferences";
						oTable.ProductFamily = "Core";
						oTable.HasNullRec = true;
						oTable.Moniker = "Welririx.Core.Preferences";
						oTable.TableType = TableType.SystemData;
						SchemaColumn oAddBy = new SchemaColumn();
						oAddBy.Name = "ADDBY";
						oAddBy.CommonID = "AddedBy";
						oAddBy.DataType = "V";
						oAddBy.ParentObject = oTable;
						oAddBy.Length = 30;
						oAddBy.UseSearchOrder = 0;
						oAddBy.ShowSearchOrder = 0;
						oAddBy.DefaultValue = "";
						oAddBy.HasCheckConstraint = false;
						oTable.Columns.Add("ADDBY", oAddBy);
						SchemaColumn oAddDtTm = new SchemaColumn();
						oAddDtTm.Name = "ADDDTTM";
						oAddDtTm.CommonID = "AddedDateTime";
						oAddDtTm.DataType = "T";
						oAddDtTm.ParentObject = oTable;
						oAddDtTm.Length = 0;
						oAddDtTm.UseSearchOrder = 0;
						oAddDtTm.ShowSearchOrder = 0;
						oAddDtTm.DefaultValue = "GETDATE()";
						oAddDtTm.HasCheckConstraint = false;
						oTable.Columns.Add("ADDDTTM", oAddDtTm);
						SchemaColumn oData = new SchemaColumn();
						oData.Name = "DATA";
						oData.CommonID = "Data";
						oData.DataType = "N";
						oData.ParentObject = oTable;
						oData.Length = 0;
						oData.UseSearchOrder = 0;
						oData.ShowSearchOrder = 0;
						oData.DefaultValue = "";
						oData.HasCheckConstraint = false;
						oTable.Columns.Add("DATA", oData);
						SchemaColumn oModBy = new SchemaColumn();
						oModBy.Name = "MODBY";
						oModBy.CommonID = "LastModifiedBy";
						oModBy.DataType = "V";
						oModBy.ParentObject = oTable;
						oModBy.Length = 30;
						oModBy.UseSearchOrder = 0;
						oModBy.ShowSearchOrder = 0;
						oModBy.DefaultValue = "";
						oModBy.HasCheckConstraint = false;
						oTable.Columns.Add("MODBY", oModBy);
						SchemaColumn oModDtTm = new SchemaColumn();
						oModDtTm.Name = "MODDTTM";
						oModDtTm.CommonID = "LastModifiedDateTime";
						oModDtTm.DataType = "T";
						oModDtTm.ParentObject = oTable;
						oModDtTm.Length = 0;
						oModDtTm.UseSearchOrder = 0;
						oModDtTm.ShowSearchOrder = 0;
						oModDtTm.DefaultValue = "";
						oModDtTm.HasCheckConstraint = false;
						oTable.Columns.Add("MODDTTM", oModDtTm);
						SchemaColumn oObjectKey = new SchemaColumn();
						oObjectKey.Name = "OBJKEY";
						oObjectKey.CommonID = "ObjectKey";
						oObjectKey.DataType = "V";
						oObjectKey.ParentObject = oTable;
						oObjectKey.Length = 30;
						oObjectKey.UseSearchOrder = 0;
						oObjectKey.ShowSearchOrder = 0;
						oObjectKey.DefaultValue = "";
						oObjectKey.HasCheckConstraint = false;
						oObjectKey.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("ObjectKey");
						oTable.Columns.Add("OBJKEY", oObjectKey);
						SchemaColumn oObjectType = new SchemaColumn();
						oObjectType.Name = "OBJTYPE";
						oObjectType.CommonID = "ObjectType";
						oObjectType.DataType = "V";
						oObjectType.ParentObject = oTable;
						oObjectType.Length = 30;
						oObjectType.UseSearchOrder = 0;
						oObjectType.ShowSearchOrder = 0;
						oObjectType.DefaultValue = "";
						oObjectType.HasCheckConstraint = false;
						oObjectType.Key = "UNIQUE";
						oTable.UniqueConstraintColl.Add("ObjectType");
						oTable.Columns.Add("OBJTYPE", oObjectType);
						SchemaColumn oPreferencesKey = new SchemaColumn();
						oPreferencesKey.Name = "PREFERENCESKEY";
						oPreferencesKey.CommonID = "PreferencesKey";
						oPreferencesKey.DataType = "I";
						oPreferencesKey.ParentObject = oTable;
						oPreferencesKey.Length = 0;
						oPreferencesKey.UseSearchOrder = 0;
						oPreferencesKey.ShowSearchOrder = 0;
						oPreferencesKey.DefaultValue = "";
						oPreferencesKey.HasCheckConstraint = false;
						oPreferencesKey.Key = "PRIMARY";						
						oPreferencesKey.RefTable = "ZEQ_PREFERENCES";
						oTable.PrimaryKeyColl.Add("PREFERENCESKEY");
						oTable.Columns.Add("PREFERENCESKEY", oPreferencesKey);
						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return result;
		}

		/// <summary>
		/// Gets the name of the table in the database for the specified child collection.
		/// </summary>
		/// <param name="sFKCommonID">The FK common ID of the child collection.  Use GetFKRelationShips to get this information.</param>
		/// <returns>The name of the table in the database for the specified child collection.</returns>
		static public string GetTableNameOfChildCollection(string sFKCommonID)
		{
			return null;
		}

		/// <summary>
		/// Returns the object's schema table.
		/// </summary>
		/// <param name="oTable">An object that receives the schema table.</param>
		/// <returns>A status object indicating success/failure of the operation.</returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable) 
		{
			// Initialize the result object.
			Result result = Result.Success;
				
			// Initialize the output variables.
			oTable = null;

			// Call the static GetSchemaTable method in this class.
			result = GetSchemaTable(out oTable);
				
			// If the operation was successful, modify table to include the columns defined by the parent class.
			if (result.IsSuccess)
			{
				result = base.AppendParentClassColumnsToSchema(ref oTable);
			}

			return result;
		}
		
		/// <summary>
		/// Assigns a value to a specified column.
		/// </summary>
		/// <param name="name">The name of the column.</param>
		/// <param name="value">The value you are assigning to the column.</param>
		/// <returns><c>Result</c> object indicating success/failure.</returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;

			switch (name.ToUpper())
			{
				case @"ADDBY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is string)
				   {
					   if ((string)value != _preferencesBaseData.ADDBY)
					   {
						    _preferencesBaseData.SetDirty("ADDBY");
						    _preferencesBaseData.ADDBY = (string)value;
						    InternalOnPropertyChanged("ADDBY", _preferencesBaseData.ADDBY);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("ADDBY");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("ADDBY");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
				   }
				   break;
				case @"ADDDTTM":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is DateTime)
				   {
					   if ((DateTime)value != _preferencesBaseData.ADDDTTM)
					   {
						    _preferencesBaseData.SetDirty("ADDDTTM");
						    _preferencesBaseData.ADDDTTM = (DateTime)value;
						    InternalOnPropertyChanged("ADDDTTM", _preferencesBaseData.ADDDTTM);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("ADDDTTM");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("ADDDTTM");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.DateTime", Convert.ToString(value)}));
				   }
				   break;
				case @"DATA":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is string)
				   {
					   if ((string)value != _preferencesBaseData.DATA)
					   {
						    _preferencesBaseData.SetDirty("DATA");
						    _preferencesBaseData.DATA = (string)value;
						    InternalOnPropertyChanged("DATA", _preferencesBaseData.DATA);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("DATA");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("DATA");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
				   }
				   break;
				case @"MODBY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is string)
				   {
					   if ((string)value != _preferencesBaseData.MODBY)
					   {
						    _preferencesBaseData.SetDirty("MODBY");
						    _preferencesBaseData.MODBY = (string)value;
						    InternalOnPropertyChanged("MODBY", _preferencesBaseData.MODBY);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("MODBY");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("MODBY");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
				   }
				   break;
				case @"MODDTTM":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is DateTime)
				   {
					   if ((DateTime)value != _preferencesBaseData.MODDTTM)
					   {
						    _preferencesBaseData.SetDirty("MODDTTM");
						    _preferencesBaseData.MODDTTM = (DateTime)value;
						    InternalOnPropertyChanged("MODDTTM", _preferencesBaseData.MODDTTM);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("MODDTTM");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("MODDTTM");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.DateTime", Convert.ToString(value)}));
				   }
				   break;
				case @"OBJKEY":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is string)
				   {
					   if ((string)value != _preferencesBaseData.OBJKEY)
					   {
						    _preferencesBaseData.SetDirty("OBJKEY");
						    IsValid = false;
						    _preferencesBaseData.OBJKEY = (string)value;
						    InternalOnPropertyChanged("OBJKEY", _preferencesBaseData.OBJKEY);
						    if (IsEmptyValue(value))
						    {
						        SetDataValue("PREFERENCESKEY", NullDefault.IntDefault);
						    }
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("OBJKEY");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("OBJKEY");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
				   }
				   break;
				case @"OBJTYPE":
					if (base.CanAutoLoad(name))
					   { LoadByKey(); }
					 if (value is string)
				   {
					   if ((string)value != _preferencesBaseData.OBJTYPE)
					   {
						    _preferencesBaseData.SetDirty("OBJTYPE");
						    IsValid = false;
						    _preferencesBaseData.OBJTYPE = (string)value;
						    InternalOnPropertyChanged("OBJTYPE", _preferencesBaseData.OBJTYPE);
						    if (IsEmptyValue(value))
						    {
						        SetDataValue("PREFERENCESKEY", NullDefault.IntDefault);
						    }
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("OBJTYPE");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("OBJTYPE");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.String", Convert.ToString(value)}));
				   }
				   break;
				case @"PREFERENCESKEY":
					 if (value is int)
				   {
					   if ((int)value != _preferencesBaseData.PREFERENCESKEY)
					   {
						    _preferencesBaseData.SetDirty("PREFERENCESKEY");
						    IsValid = false;
							IsLoaded = false;
						    _preferencesBaseData.PREFERENCESKEY = (int)value;
						    NotifyParent();
						    InternalOnPropertyChanged("PREFERENCESKEY", _preferencesBaseData.PREFERENCESKEY);
					   }
					   if (IsEmptyValue(value))
					   {
						   _preferencesBaseData.SetNull("PREFERENCESKEY");
					   }
					   else
					   {
						   _preferencesBaseData.SetNotNull("PREFERENCESKEY");
					   }
				   }
				   else
				   {
					   result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {name, "System.Int32", Convert.ToString(value)}));
				   }
				   break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Resets the data in the underlying data store object to the default values of the columns 
		/// </summary>
		public override void SetDefaultValues()
		{
			this._preferencesBaseData.ADDBY = NullDefault.StringDefault;
			this._preferencesBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			this._preferencesBaseData.DATA = NullDefault.StringDefault;
			this._preferencesBaseData.MODBY = NullDefault.StringDefault;
			this._preferencesBaseData.MODDTTM = NullDefault.DateTimeDefault;
			this._preferencesBaseData.OBJKEY = NullDefault.StringDefault;
			this._preferencesBaseData.OBJTYPE = NullDefault.StringDefault;
			this._preferencesBaseData.PREFERENCESKEY = NullDefault.IntDefault;

			base.SetDefaultValues();
		}
	}
}
