/*
 * Maps one row of the SYSUSERLOG table onto an object whose column values live in a nested data
 * class held by each instance. Typed properties and the name-based GetDataValue and SetDataValue
 * all read and write that store. They call LoadByKey first when CanAutoLoad allows it for the
 * column, mark columns dirty or null, and raise change notifications. The static GetSchemaTable
 * builds the table's column description once and shares it across instances. Constructors register
 * USERLOGKEY as the key column and apply defaults.
 */
namespace Welririx.Core
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Xml.Schema;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.Core.Business;
	using Welririx.Core.Utility;
	using Welririx.Core.Business.Query;

	
	/// <summary>
	/// All methods within this class are Code Generated. 
	/// DO NOT make manual changes to this file.
	/// If changes are required, implement all changes within the SystemUserLog class.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
	public abstract class SystemUserLogBase : Welririx.Core.Business.Component, ISystemUserLogBase
	{
		#region Schema Declarations
		
		/// <summary>
		/// Built once by GetSchemaTable and shared by every instance; it stays null until the first
		/// call finishes building it.
		/// </summary>
		protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
		
		/// <summary>
		/// Lock object guarding the one-time build of m_SchemaTable, so concurrent first callers do
		/// not each build a table.
		/// </summary>
		private static object m_SchemaTableSync = new Object();
		
		#endregion

		#region Constructor
		/// <summary>
		/// SetDefaultValues can run here because m_Data is created by its field initializer before
		/// any constructor body runs.
		/// </summary>
		public SystemUserLogBase()
		{
		
			m_sTableName = "SYSUSERLOG";
		
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "USERLOGKEY"));
		
			SetDefaultValues();
			
		}
		/// <summary>
		/// Repeats the plain constructor's setup after the base has read the serialized state, so
		/// SetDefaultValues reassigns the m_Data fields after that base step.
		/// </summary>
		public SystemUserLogBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_sTableName = "SYSUSERLOG";
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "USERLOGKEY"));

			SetDefaultValues();
		}
		#endregion

		#region Properties

		#region IsValidSession
		/// <summary>
		/// Stored as text: the getter is true only for exactly "Y", so "N", a lowercase "y" or a
		/// null field all read as false.
		/// </summary>
		public virtual bool IsValidSession
		{
			get
			{
				if( CanAutoLoad( "VALIDSESSION" ) ) LoadByKey();
				return m_Data.VALIDSESSION == "Y";
			}
			set
			{
				if( CanAutoLoad( "VALIDSESSION" ) ) 
				{
					LoadByKey();
				
				}

				bool propertyChanged = false;

				// Compared in its stored "Y"/"N" form before the new value is written, so setting
				// true over "Y" neither marks dirty nor notifies.
				if( m_Data.VALIDSESSION != (value ? "Y" : "N") )
				{
					m_Data.SetDirty("VALIDSESSION");
					propertyChanged = true;
				}
				// When IsEmptyValue accepts the value, the column is flagged null but the field
				// still holds "N".
				if( Component.IsEmptyValue( value ) )
				{
					m_Data.SetNull("VALIDSESSION");
					m_Data.VALIDSESSION = "N";
				}
				else
				{
					m_Data.SetNotNull("VALIDSESSION");
					m_Data.VALIDSESSION = value ? "Y" : "N";
				}
				if(propertyChanged) InternalOnPropertyChanged( "VALIDSESSION", m_Data.VALIDSESSION );
			}
		}
		#endregion

		#region SessionID
		public virtual string SessionID
		{
			get
			{
				if( CanAutoLoad( "SESSIONID" ) ) LoadByKey();
				return m_Data.SESSIONID;
			}
			set
			{
				if( CanAutoLoad( "SESSIONID" ) )
				{
					LoadByKey();
					
				}

				bool propertyChanged = false;

				// The comparison uses the incoming value, not the one that will be stored; an
				// empty value that differs from the field counts as a change even though
				// NullDefault.StringDefault is what ends up stored.
				if( m_Data.SESSIONID != value )
				{
					m_Data.SetDirty("SESSIONID");
					propertyChanged = true;
				}
				if( Component.IsEmptyValue( value ) )
				{
					m_Data.SetNull("SESSIONID");
					m_Data.SESSIONID = NullDefault.StringDefault;
				}
				else
				{
					m_Data.SetNotNull("SESSIONID");
					m_Data.SESSIONID = value;
				}
				if(propertyChanged) InternalOnPropertyChanged( "SESSIONID", m_Data.SESSIONID );
			}
		}
		#endregion

		#region UserLogKey
		/// <summary>
		/// The getter skips the CanAutoLoad check that every other column getter makes and returns
		/// whatever key is held.
		/// </summary>
		public virtual int UserLogKey
		{
			get
			{
				return m_Data.USERLOGKEY;
			}
			set
			{
				bool notifyParent = false;
				bool propertyChanged = false;

				// A new key clears IsValid and IsLoaded, so the object is no longer treated as
				// holding the row it had.
				if( m_Data.USERLOGKEY != value )
				{
					m_Data.SetDirty("USERLOGKEY");
					propertyChanged = true;
					IsValid = false;
					IsLoaded = false;
					notifyParent = true;
				}
				if( Component.IsEmptyValue( value ) )
				{
					m_Data.SetNull("USERLOGKEY");
					m_Data.USERLOGKEY = NullDefault.IntDefault;
				}
				else
				{
					m_Data.SetNotNull("USERLOGKEY");
					m_Data.USERLOGKEY = value;
				}
				// NotifyParent runs after the store, so the new key is already in m_Data when it
				// is called.
				if(notifyParent) NotifyParent ();
				if(propertyChanged) InternalOnPropertyChanged( "USERLOGKEY", m_Data.USERLOGKEY );
			}
		}
		#endregion

		#region UserName
		/// <summary>
		/// Backs the USRNAME column, which the schema gives a length of 20 and CheckAllRequired
		/// treats as mandatory.
		/// </summary>
		public virtual string UserName
		{
			get
			{
				if( CanAutoLoad( "USRNAME" ) ) LoadByKey();
				return m_Data.USRNAME;
			}
			set
			{
				if( CanAutoLoad( "USRNAME" ) )
				{
					LoadByKey();
					
				}

				bool propertyChanged = false;

				if( m_Data.USRNAME != value )
				{
					m_Data.SetDirty("USRNAME");
					propertyChanged = true;
				}
				if( Component.IsEmptyValue( value ) )
				{
					m_Data.SetNull("USRNAME");
					m_Data.USRNAME = NullDefault.StringDefault;
				}
				else
				{
					m_Data.SetNotNull("USRNAME");
					m_Data.USRNAME = value;
				}
				if(propertyChanged) InternalOnPropertyChanged( "USRNAME", m_Data.USRNAME );
			}
		}
		#endregion

		#region WindowsName
		/// <summary>
		/// Same steps as UserName: load if allowed, compare, mark dirty, store the value (or
		/// NullDefault.StringDefault when empty), then notify.
		/// </summary>
		public virtual string WindowsName
		{
			get
			{
				if( CanAutoLoad( "WINDOWSNAME" ) ) LoadByKey();
				return m_Data.WINDOWSNAME;
			}
			set
			{
				if( CanAutoLoad( "WINDOWSNAME" ) )
				{
					LoadByKey();
		
				}

				bool propertyChanged = false;

				if( m_Data.WINDOWSNAME != value )
				{
					m_Data.SetDirty("WINDOWSNAME");
					propertyChanged = true;
				}
				if( Component.IsEmptyValue( value ) )
				{
					m_Data.SetNull("WINDOWSNAME");
					m_Data.WINDOWSNAME = NullDefault.StringDefault;
				}
				else
				{
					m_Data.SetNotNull("WINDOWSNAME");
					m_Data.WINDOWSNAME = value;
				}
				if(propertyChanged) InternalOnPropertyChanged( "WINDOWSNAME", m_Data.WINDOWSNAME );
			}
		}
		#endregion

		#region Implementation of IComponent

		public override string SystemLicense
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gets the underlying data store for this component. Note - this member
		/// is for internal use only and can be removed or changed at any time.
		/// </summary>
		[Welririx.Core.Attributes.ClientVisibility( Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.PrivateInternal )]
		public override IComponentData UnderlyingDataStore
		{
			// Returns the instance's own m_Data object rather than a copy.
			get { return this.m_Data; }
		}
		#endregion

		#endregion

		#region Protected Overrides
		/// <summary>
		/// Starts from the base result and appends an error when USRNAME is flagged null; the
		/// message comes from the Component_ErrorRequired resource, filled with the property and
		/// class names.
		/// </summary>
		protected override Result CheckAllRequired()
		{
			Result returnValue = Result.Success;

			returnValue = base.CheckAllRequired();

			if( IsNull("USRNAME") )
				returnValue = returnValue.Add ( new Result( 126329349627191L, ResultSeverity.Error, this.LoadLocalString("Component_ErrorRequired", new string[]{"UserName", "SystemUserLog"} ), "", "", "USRNAME", null, 0, 0, -1 ));

			return returnValue;
		}

		/// <summary>
		/// Adds no checks of its own and returns the base result unchanged.
		/// </summary>
		protected override Result CheckChildrenInDatabase()
		{
			Result returnValue = Result.Success;

			returnValue = base.CheckChildrenInDatabase();


			return returnValue;
		}

		/// <summary>
		/// The name is upper-cased first, so "usrname" and "USRNAME" reach the same case.
		/// VALIDSESSION comes back as its raw "Y"/"N" text, date columns as boxed DateTime values
		/// and the key as a boxed int. Names not listed fall through to the base.
		/// </summary>
		public override object GetDataValue( string name )
		{
			object obj = null;
			switch( name.ToUpper() )
			{
				case "USRNAME":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.USRNAME;
					break;
				case "WINDOWSNAME":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.WINDOWSNAME;
					break;
				case "VALIDSESSION":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.VALIDSESSION;
					break;
				case "ADDBY":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.ADDBY;
					break;
				case "MODBY":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.MODBY;
					break;
				case "ADDDTTM":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.ADDDTTM;
					break;
				case "MODDTTM":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.MODDTTM;
					break;
				// The key is returned without the auto-load check, matching the UserLogKey getter.
				case "USERLOGKEY":
					obj = m_Data.USERLOGKEY;
					break;
				case "SESSIONID":
					if( CanAutoLoad( name ) ) LoadByKey();
					obj = m_Data.SESSIONID;
					break;
				default :
					obj = base.GetDataValue( name );
					break;
			}
			return obj;
		}
		/// <summary>
		/// Reports success and leaves the pool untouched; this table adds no foreign-key relations.
		/// </summary>
		public static Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships)
		{
			return Result.Success;
		}

		/// <summary>
		/// Double-checked: the outer null test skips the lock once the table exists, and the inner
		/// test stops a thread that waited on the lock from building it again. The table is stored
		/// in m_SchemaTable only after all nine columns are added.
		/// </summary>
		public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			Result retValue = Result.Success;
			if( m_SchemaTable == null )
			{
				lock( m_SchemaTableSync )
				{
					if( m_SchemaTable == null )
					{
						oTable = new SchemaTable();
						oTable.Name = "SYSUSERLOG";
						oTable.Owner = "Core";
						oTable.CommonID = "SystemUserLog";
						oTable.ProductFamily = "Core";
						oTable.HasNullRec = false;
						oTable.Moniker = "Welririx.Core.SystemUserLog";
						oTable.TableType = TableType.Concrete;
						
						SchemaColumn schemaColumn;
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "ADDBY";
						schemaColumn.CommonID = "AddedBy";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  30 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "ADDBY", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "ADDDTTM";
						schemaColumn.CommonID = "AddedDateTime";
						schemaColumn.DataType = "T";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  0 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						// The default for the add timestamp is kept as the text of a database
						// expression, not as a DateTime.
						schemaColumn.DefaultValue = "GETDATE()";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "ADDDTTM", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "VALIDSESSION";
						schemaColumn.CommonID = "IsValidSession";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						// Length 1 with a default of "Y", matching SetDefaultValues and the
						// "Y"/"N" text that IsValidSession writes; this is the only column flagged
						// with a check constraint.
						schemaColumn.Length =  1 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "Y";
						schemaColumn.HasCheckConstraint = true;
						oTable.Columns.Add( "VALIDSESSION", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "MODBY";
						schemaColumn.CommonID = "LastModifiedBy";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  30 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "MODBY", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "MODDTTM";
						schemaColumn.CommonID = "LastModifiedDateTime";
						schemaColumn.DataType = "T";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  0 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "MODDTTM", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "SESSIONID";
						schemaColumn.CommonID = "SessionID";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  300 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "SESSIONID", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "USERLOGKEY";
						schemaColumn.CommonID = "UserLogKey";
						schemaColumn.DataType = "I";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  0 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						// USERLOGKEY is both marked PRIMARY and listed in PrimaryKeyColl before it
						// is added to Columns.
						schemaColumn.Key = "PRIMARY";
						schemaColumn.RefTable = "ZEQ_SYSUSERLOG";
						oTable.PrimaryKeyColl.Add( "USERLOGKEY" ); 
						oTable.Columns.Add( "USERLOGKEY", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "USRNAME";
						schemaColumn.CommonID = "UserName";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  20 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "USRNAME", schemaColumn );
						schemaColumn = new SchemaColumn();
						schemaColumn.Name = "WINDOWSNAME";
						schemaColumn.CommonID = "WindowsName";
						schemaColumn.DataType = "V";
						schemaColumn.ParentObject = oTable;
						schemaColumn.Length =  50 ;
						schemaColumn.UseSearchOrder = 0;
						schemaColumn.ShowSearchOrder = 0;
						schemaColumn.DefaultValue = "";
						schemaColumn.HasCheckConstraint = false;
						oTable.Columns.Add( "WINDOWSNAME", schemaColumn );
						m_SchemaTable = oTable;	
					}
				}
			}
			// Every caller, including one that built nothing, receives the same shared table
			// object.
			oTable = m_SchemaTable;
			return retValue;
		}

		/// <summary>
		/// Returns null for every id; no child collections are defined for this table.
		/// </summary>
		public static string GetTableNameOfChildCollection(string sFKCommonID)
		{
			return null;
		}

		/// <summary>
		/// Fetches the shared table and then passes it to AppendParentClassColumnsToSchema; if the
		/// fetch fails, the append is skipped and that result is returned.
		/// </summary>
		protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{		
			Result retValue = Result.Success;
			oTable = null;
			retValue = GetSchemaTable(out oTable);
			if( retValue.IsSuccess )
			{
				retValue = AppendParentClassColumnsToSchema(ref oTable);
			}
			return retValue;
		}

		/// <summary>
		/// Upper-cases the name like GetDataValue and checks the runtime type with is. A null
		/// value, or a boxed long for USERLOGKEY, therefore fails with INVALID_PARAMETER and leaves
		/// the field unchanged. Unlike the typed setters, an empty value is stored as given rather
		/// than replaced by a NullDefault value, and the change event fires before the null flag is
		/// set.
		/// </summary>
		public override Result SetDataValue( string name, object value )
		{
			Result returnResult = Result.Success;
			switch( name.ToUpper() )
			{
				case "USRNAME":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.USRNAME )
						{
							m_Data.SetDirty("USRNAME");
							m_Data.USRNAME = (string)value;
							InternalOnPropertyChanged( "USRNAME", m_Data.USRNAME );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("USRNAME");
						}
						else
						{
							m_Data.SetNotNull("USRNAME");
						}
					}
					else
					{
						// LoadByKey may already have run above before the type is rejected here.
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "USRNAME", null, 0, 0, -1 );
					}
					break;
				case "WINDOWSNAME":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.WINDOWSNAME )
						{
							m_Data.SetDirty("WINDOWSNAME");
							m_Data.WINDOWSNAME = (string)value;
							InternalOnPropertyChanged( "WINDOWSNAME", m_Data.WINDOWSNAME );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("WINDOWSNAME");
						}
						else
						{
							m_Data.SetNotNull("WINDOWSNAME");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "WINDOWSNAME", null, 0, 0, -1 );
					}
					break;
				// Any string is accepted and stored as it is; only the IsValidSession setter
				// limits the text to "Y" or "N".
				case "VALIDSESSION":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.VALIDSESSION )
						{
							m_Data.SetDirty("VALIDSESSION");
							m_Data.VALIDSESSION = (string)value;
							InternalOnPropertyChanged( "VALIDSESSION", m_Data.VALIDSESSION );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("VALIDSESSION");
						}
						else
						{
							m_Data.SetNotNull("VALIDSESSION");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "VALIDSESSION", null, 0, 0, -1 );
					}
					break;
				case "ADDBY":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.ADDBY )
						{
							m_Data.SetDirty("ADDBY");
							m_Data.ADDBY = (string)value;
							InternalOnPropertyChanged( "ADDBY", m_Data.ADDBY );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("ADDBY");
						}
						else
						{
							m_Data.SetNotNull("ADDBY");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "ADDBY", null, 0, 0, -1 );
					}
					break;
				case "MODBY":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.MODBY )
						{
							m_Data.SetDirty("MODBY");
							m_Data.MODBY = (string)value;
							InternalOnPropertyChanged( "MODBY", m_Data.MODBY );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("MODBY");
						}
						else
						{
							m_Data.SetNotNull("MODBY");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "MODBY", null, 0, 0, -1 );
					}
					break;
				case "ADDDTTM":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is DateTime )
					{
						if( (DateTime)value != m_Data.ADDDTTM )
						{
							m_Data.SetDirty("ADDDTTM");
							m_Data.ADDDTTM = (DateTime)value;
							InternalOnPropertyChanged( "ADDDTTM", m_Data.ADDDTTM );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("ADDDTTM");
						}
						else
						{
							m_Data.SetNotNull("ADDDTTM");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.DateTime",Convert.ToString(value)}), "", "", "ADDDTTM", null, 0, 0, -1 );
					}
					break;
				case "MODDTTM":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is DateTime )
					{
						if( (DateTime)value != m_Data.MODDTTM )
						{
							m_Data.SetDirty("MODDTTM");
							m_Data.MODDTTM = (DateTime)value;
							InternalOnPropertyChanged( "MODDTTM", m_Data.MODDTTM );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("MODDTTM");
						}
						else
						{
							m_Data.SetNotNull("MODDTTM");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.DateTime",Convert.ToString(value)}), "", "", "MODDTTM", null, 0, 0, -1 );
					}
					break;
				// A changed key clears IsValid and IsLoaded and calls NotifyParent after the new
				// key is stored, before the change event, as the UserLogKey setter does.
				case "USERLOGKEY":
					if( value is int )
					{
						if( (int)value != m_Data.USERLOGKEY )
						{
							m_Data.SetDirty("USERLOGKEY");
							IsValid = false;
							IsLoaded = false;
							m_Data.USERLOGKEY = (int)value;
							NotifyParent();
							InternalOnPropertyChanged( "USERLOGKEY", m_Data.USERLOGKEY );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("USERLOGKEY");
						}
						else
						{
							m_Data.SetNotNull("USERLOGKEY");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.Int32",Convert.ToString(value)}), "", "", "USERLOGKEY", null, 0, 0, -1 );
					}
					break;
				case "SESSIONID":
					if( CanAutoLoad( name ) ) LoadByKey();
					if( value is string )
					{
						if( (string)value != m_Data.SESSIONID )
						{
							m_Data.SetDirty("SESSIONID");
							m_Data.SESSIONID = (string)value;
							InternalOnPropertyChanged( "SESSIONID", m_Data.SESSIONID );
						}
						if( Component.IsEmptyValue( value ) )
						{
							m_Data.SetNull("SESSIONID");
						}
						else
						{
							m_Data.SetNotNull("SESSIONID");
						}
					}
					else
					{
						returnResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name,"System.String",Convert.ToString(value)}), "", "", "SESSIONID", null, 0, 0, -1 );
					}
					break;
				// Unknown names are passed to the base, and its result is returned.
				default :
					returnResult = base.SetDataValue( name, value );
					break;
			}
			return returnResult;
		}

		/// <summary>
		/// Sets every column to its NullDefault value except VALIDSESSION, which starts as "Y" like
		/// the schema default; base.SetDefaultValues runs last.
		/// </summary>
		public override void SetDefaultValues()
		{
			m_Data.USRNAME = NullDefault.StringDefault;
			m_Data.WINDOWSNAME = NullDefault.StringDefault;
			m_Data.VALIDSESSION = "Y";
			m_Data.ADDBY = NullDefault.StringDefault;
			m_Data.MODBY = NullDefault.StringDefault;
			m_Data.ADDDTTM = NullDefault.DateTimeDefault;
			m_Data.MODDTTM = NullDefault.DateTimeDefault;
			m_Data.USERLOGKEY = NullDefault.IntDefault;
			m_Data.SESSIONID = NullDefault.StringDefault;
			base.SetDefaultValues();
		}
		#endregion

		#region Internal Data
		
		/// <summary>
		/// Column store for each instance; the field initializer creates it, so it exists before
		/// the constructors call SetDefaultValues.
		/// </summary>
		private SystemUserLogBaseData m_Data = new SystemUserLogBaseData();

		#region SystemUserLogBaseData struct
		[global::System.CodeDom.Compiler.GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
		public class SystemUserLogBaseData : Welririx.Core.Business.ComponentData<SystemUserLogBaseData>
		{
			/// <summary>
			/// Indices 0 to 8 follow the column names in alphabetical order, from ADDBY at 0 to
			/// WINDOWSNAME at 8; any other name, matched without regard to case, gives -1.
			/// </summary>
			public override int GetColumnIndex(string name) 
			{
				int colIndex = -1;
				switch (name.ToUpper())
				{
					case "USRNAME":
						colIndex = 6;
						break;
					case "WINDOWSNAME":
						colIndex = 8;
						break;
					case "VALIDSESSION":
						colIndex = 7;
						break;
					case "ADDBY":
						colIndex = 0;
						break;
					case "MODBY":
						colIndex = 2;
						break;
					case "ADDDTTM":
						colIndex = 1;
						break;
					case "MODDTTM":
						colIndex = 3;
						break;
					case "USERLOGKEY":
						colIndex = 5;
						break;
					case "SESSIONID":
						colIndex = 4;
						break;
				}
				return colIndex;
			}
		

			public string USRNAME;

			public string WINDOWSNAME;

			public string VALIDSESSION;

			public string ADDBY;

			public string MODBY;

			public DateTime ADDDTTM;

			public DateTime MODDTTM;

			public int USERLOGKEY; // Primary Key
		
			public string SESSIONID;

			/// <summary>
			/// The 9 passed to the base equals the nine column fields, or the highest index from
			/// GetColumnIndex plus one.
			/// </summary>
			public SystemUserLogBaseData() : base(9)
			{
		
			}
			/// <summary>
			/// Copies all nine fields one by one; a new column has to be added here as well as to
			/// GetColumnIndex, the schema and the count passed to the base.
			/// </summary>
			protected override void Copy (SystemUserLogBaseData from, SystemUserLogBaseData to)
			{
				to.USRNAME = from.USRNAME;
				to.WINDOWSNAME = from.WINDOWSNAME;
				to.VALIDSESSION = from.VALIDSESSION;
				to.ADDBY = from.ADDBY;
				to.MODBY = from.MODBY;
				to.ADDDTTM = from.ADDDTTM;
				to.MODDTTM = from.MODDTTM;
				to.USERLOGKEY = from.USERLOGKEY;
				to.SESSIONID = from.SESSIONID;
			
			}

		}
		#endregion

		#endregion
	} //End of class
} //End of namespace
