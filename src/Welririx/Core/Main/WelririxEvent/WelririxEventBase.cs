using System;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

namespace Welririx.Core
{
	///
	/// <summary>
	///  Class WelririxEventBase (data access:protected)(serialized:Xml and Binary) is the base class for Class WelririxEvent
	/// </summary>
	/// WelririxEventBase:Application Data Block
	///<!-- Following schema lists the Columns of HANSENEVENT -->
	///<!--
	///~---------------------------+--------------+-----------+-------------+---------------------------~CLRType  ~key~NDA~UQ~Name
	///         BUSOBJNAME        |     V60      |    null   |    null     | Welririx.Data.SchemaColumn
	///      DEFAULTCOMMENT       |      L       |    null   |    null     | Welririx.Data.SchemaColumn
	///   DEFAULTCOMMENT_SEARCH   |     V2000    |    null   |    null     | Welririx.Data.SchemaColumn
	///        DEFAULTDLLNAME     |     V75      |    null   |    null     | Welririx.Data.SchemaColumn
	///          EVENTKEY         |  I1 PK NDA   |    null   |    null     | Welririx.Data.SchemaColumn
	///       METHODPREFIX        |     V20      |    null   |    null     | Welririx.Data.SchemaColumn
	///       METHODSIGNATURE     |    V1000     |    null   |    null     | Welririx.Data.SchemaColumn
	///           NAME            |    V300  UQ  |    null   |    null     | Welririx.Data.SchemaColumn
	///         NAMESPACE         |    V300      |    null   |    null     | Welririx.Data.SchemaColumn
	///          PAGENAME         |    V300      |    null   |    null     | Welririx.Data.SchemaColumn
	///       PRODFAMILYNAME      |     V60  UQ  |    null   |    null     | Welririx.Data.SchemaColumn
	/// ~---------------------------+--------------+-----------+-------------+---------------------------~
	///
	///
	/// KEYS:
	///-----
	///PRIMARY KEY      : EVENTKEY
	///UNIQUE KEY1      : NAME
	///UNIQUE KEY2      : PRODFAMILYNAME
	///
	///
	///LOOKUP RELATIONSHIPS:
	///---------------------
	///TOTAL-REFRelationships:  0
	///
	///
	///FOREIGN KEY RELATIONSHIPS:
	///--------------------------
	///TOTAL-FKRelationships : 1
	///FKRelationship: RootToAssociatedEvents
	/// 
	/// THIS IS A HOMOGENEOUS CACHED TABLE
	/// 
	/// <!--
	/// <summary>
	/// Serialized To 		: Binary and Xml
	/// </summary>
	/// -->
	///
	///
	///
	/// This is the base class for all the methods that are logically related with this object. This class
	///  is responsible for automatically generating all the data access and validation methods for this
	///  object. The generated data access methods include 
	///	  Load() methods using PrimaryKey, Unique Key's and Unique Column combinations
	///	  Additional Load() methods on Unique Key's and Unique Columns if any
	///	  Save methods which follows optimistic locking scheme
	///   Find() method for the given search criteria
	///   GetData() method which will return a disconnected datarow for this component.
	/// The generated validation methods validate the validity of the object by performing following checks
	///	  On Presence of values for the Primary Key and Foreign Key columns
	///	  On Length of nullable columns
	///	  On Range of column values for which check constraints are defined
	///	  On Presence of values for all the not-null columns
	/// 
	/// Some objects are frequently referenced by other objects and rarely updated.  These are desigend to be cached by the
	/// system and are appropriately labled.  These tables are referred to as Homogeneous cached tables and are typically, small
	/// tables with only a few rows and access is not restricted by organizational unit (ORGUINT).  All other tables retrieve
	/// all data that is filtered by a list of organizational unit values.
	/// Examples of Homogeneous Cached tables are: CODECOLLECTIONS,
	///						CODETABLES
	/// 
	/// Heterogeneous tables are accessed by the ORGUNIT security model in eTrust process.  This means that a query for rows
	/// from the table with specified keys will return only those rows which meet the specified criteria AND are in the list of
	/// ORGUNITS that this session (ORGUSER) is authorized to access.
	/// Examples of Heterogeneous tables are: SYS_PARMS
	///						SYS_CAL
	/// 
	/// 
	/// Your custom code should NOT be placed into this file. To add custom code to this business class,
	/// override methods on the generated derived class. 
	/// ADditional code for the generated methods should be placed in the corresponding
	///  extension methods with the ending HCallBack. You will have to override them in the derived
	///  class and do your customization there.
	/// 
	/// Constructor implications are defined in the derived class for this Base class
	/// Please note that this Business class is a very generic class and values for all the
	/// columns including primary key will be stored in Session if this Itembased table is
	/// kept in session. Please be aware of this fact as there could be many instances for
	/// this kind of itembased tables which will affect the performance of the Session.
	///
	/// THIS FILE IS AUTO-GENERATED EACH TIME FOR EVERY GENERATION AND HENCE SHOULD NEVER BE MODIFIED
	///
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("Business Object Generator Rev 8.4.0.0", "8.4.0.0")]
 public abstract class WelririxEventBase : Welririx.Core.Business.Component, Welririx.Core.IWelririxEventBase
	{ //1


    #region Generated fields and functions

		#region Fields
		protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
		private WelririxEventBaseData _welririxEventBaseData = new WelririxEventBaseData();
		#endregion
		#region Constructors

		/// <summary>
		/// Constructor Method: WelririxEventBase():This creates an instance of class WelririxEventBase and initializes non-null columns with their default values.
		/// </summary>		


	    public   WelririxEventBase ()
		:base()
	    {
			m_sTableName = "HANSENEVENT";
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "EVENTKEY"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "BUSOBJNAME"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "NAME"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "PRODFAMILYNAME"));
	        SetDefaultValues();
	    }

		/// <summary>
		/// Constructor Method: WelririxEventBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):This constructor is called when serialization is done to create an instance of this class
		/// </summary>		

         public   WelririxEventBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
             :base (info, context)
        {			m_sTableName = "HANSENEVENT";
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "EVENTKEY"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "BUSOBJNAME"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "NAME"));
			IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "PRODFAMILYNAME"));
            SetDefaultValues();
        }
		#endregion


        #region Public Properties

		/// <summary>
		///		"The one-to-many collection of EventHandlers that are associated with this WelririxEvent."
		/// </summary>


		public virtual IEventHandlerCollection AssociatedEvents
		{ //BC
			get
			{
				IComponent oEventHandlerCollection;
				Result result = GetChild("Welririx.Core.EventHandlerCollection", "AssociatedEvents", out oEventHandlerCollection);
				if(result[0].Code == 30) 
				{
					 ((Welririx.Core.IEventHandlerCollection)oEventHandlerCollection).Event = _welririxEventBaseData.EVENTKEY;
				}
				return (Welririx.Core.IEventHandlerCollection)oEventHandlerCollection;
			} //BC
		} //P:AssociatedEvents



		/// <summary>
		/// Get / Sets the value of BusinessObjectName.
		/// </summary>

		public virtual String BusinessObjectName
		{ //P
			get
			{
				if (CanAutoLoad("BUSOBJNAME"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.BUSOBJNAME);
			}//P-Get

			set
			{
				if (CanAutoLoad("BUSOBJNAME"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.BUSOBJNAME != value)
				{
					_welririxEventBaseData.SetDirty("BUSOBJNAME");
					bChanged = true;
					IsValid = false;
					if (Component.IsEmptyValue(value))
					{//bc.1
						this.EventKey = NullDefault.IntDefault;
					}//ec.1
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("BUSOBJNAME");
					
					_welririxEventBaseData.BUSOBJNAME = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("BUSOBJNAME");
					_welririxEventBaseData.BUSOBJNAME = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("BUSOBJNAME", 	_welririxEventBaseData.BUSOBJNAME);
				}

			}//P-Set
		} //P:BusinessObjectName


		/// <summary>
		/// Get / Sets the value of DefaultComment.
		/// </summary>

		public virtual String DefaultComment
		{ //P
			get
			{
				if (CanAutoLoad("DEFAULTCOMMENT"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.DEFAULTCOMMENT);
			}//P-Get

			set
			{
				if (CanAutoLoad("DEFAULTCOMMENT"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.DEFAULTCOMMENT != value)
				{
					_welririxEventBaseData.SetDirty("DEFAULTCOMMENT");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("DEFAULTCOMMENT");
					
					_welririxEventBaseData.DEFAULTCOMMENT = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("DEFAULTCOMMENT");
					_welririxEventBaseData.DEFAULTCOMMENT = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("DEFAULTCOMMENT", 	_welririxEventBaseData.DEFAULTCOMMENT);
				}

			}//P-Set
		} //P:DefaultComment


		/// <summary>
		/// Get / Sets the value of DefaultDllName.
		/// </summary>

		public virtual String DefaultDllName
		{ //P
			get
			{
				if (CanAutoLoad("DEFAULTDLLNAME"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.DEFAULTDLLNAME);
			}//P-Get

			set
			{
				if (CanAutoLoad("DEFAULTDLLNAME"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.DEFAULTDLLNAME != value)
				{
					_welririxEventBaseData.SetDirty("DEFAULTDLLNAME");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("DEFAULTDLLNAME");
					
					_welririxEventBaseData.DEFAULTDLLNAME = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("DEFAULTDLLNAME");
					_welririxEventBaseData.DEFAULTDLLNAME = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("DEFAULTDLLNAME", 	_welririxEventBaseData.DEFAULTDLLNAME);
				}

			}//P-Set
		} //P:DefaultDllName


		/// <summary>
		///		"The default prefix to use for Methods instead of NAME. For example, OPEN or CLOSE"
		/// </summary>


		public virtual String DefaultMethodPrefix
		{ //P
			get
			{
				if (CanAutoLoad("METHODPREFIX"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.METHODPREFIX);
			}//P-Get

			set
			{
				if (CanAutoLoad("METHODPREFIX"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.METHODPREFIX != value)
				{
					_welririxEventBaseData.SetDirty("METHODPREFIX");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("METHODPREFIX");
					
					_welririxEventBaseData.METHODPREFIX = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("METHODPREFIX");
					_welririxEventBaseData.METHODPREFIX = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("METHODPREFIX", 	_welririxEventBaseData.METHODPREFIX);
				}

			}//P-Set
		} //P:DefaultMethodPrefix


		/// <summary>
		///		"The default namespace to use if the NAMESPACE is not a fully qualified name. For example, everything before Welririx.Business.Actions."
		/// </summary>


		public virtual String DefaultNamespace
		{ //P
			get
			{
				if (CanAutoLoad("NAMESPACE"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.NAMESPACE);
			}//P-Get

			set
			{
				if (CanAutoLoad("NAMESPACE"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.NAMESPACE != value)
				{
					_welririxEventBaseData.SetDirty("NAMESPACE");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("NAMESPACE");
					
					_welririxEventBaseData.NAMESPACE = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("NAMESPACE");
					_welririxEventBaseData.NAMESPACE = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("NAMESPACE", 	_welririxEventBaseData.NAMESPACE);
				}

			}//P-Set
		} //P:DefaultNamespace


		/// <summary>
		/// Get / Sets the value of EventKey.
		/// </summary>

		public virtual int EventKey
		{ //P
			get
			{
				return (_welririxEventBaseData.EVENTKEY);
			}//P-Get

			set
			{
				bool bSafeChanged = false;
		 		bool bChanged = false;
				if(_welririxEventBaseData.EVENTKEY != value)
				{
					_welririxEventBaseData.SetDirty("EVENTKEY");
					bChanged = true;
					
					IsValid = false;
					IsLoaded = false;
					//bc.1
					bSafeChanged = true;
				}

				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("EVENTKEY");
					
					_welririxEventBaseData.EVENTKEY = NullDefault.IntDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("EVENTKEY");
					_welririxEventBaseData.EVENTKEY = value;
		
				}

				if (bSafeChanged)
				{//bc.1
					NotifyParent();
				}//ec.1

				if(bChanged)
				{
					base.InternalOnPropertyChanged("EVENTKEY", 	_welririxEventBaseData.EVENTKEY);
				}

			}//P-Set
		} //P:EventKey


		/// <summary>
		/// Get / Sets the value of MethodSignature.
		/// </summary>

		public virtual String MethodSignature
		{ //P
			get
			{
				if (CanAutoLoad("METHODSIGNATURE"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.METHODSIGNATURE);
			}//P-Get

			set
			{
				if (CanAutoLoad("METHODSIGNATURE"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.METHODSIGNATURE != value)
				{
					_welririxEventBaseData.SetDirty("METHODSIGNATURE");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("METHODSIGNATURE");
					
					_welririxEventBaseData.METHODSIGNATURE = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("METHODSIGNATURE");
					_welririxEventBaseData.METHODSIGNATURE = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("METHODSIGNATURE", 	_welririxEventBaseData.METHODSIGNATURE);
				}

			}//P-Set
		} //P:MethodSignature


		/// <summary>
		/// Get / Sets the value of Name.
		/// </summary>

		public virtual String Name
		{ //P
			get
			{
				if (CanAutoLoad("NAME"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.NAME);
			}//P-Get

			set
			{
				if (CanAutoLoad("NAME"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.NAME != value)
				{
					_welririxEventBaseData.SetDirty("NAME");
					bChanged = true;
					IsValid = false;
					if (Component.IsEmptyValue(value))
					{//bc.1
						this.EventKey = NullDefault.IntDefault;
					}//ec.1
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("NAME");
					
					_welririxEventBaseData.NAME = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("NAME");
					_welririxEventBaseData.NAME = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("NAME", 	_welririxEventBaseData.NAME);
				}

			}//P-Set
		} //P:Name


		/// <summary>
		/// Get / Sets the value of PageName.
		/// </summary>

		public virtual String PageName
		{ //P
			get
			{
				if (CanAutoLoad("PAGENAME"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.PAGENAME);
			}//P-Get

			set
			{
				if (CanAutoLoad("PAGENAME"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.PAGENAME != value)
				{
					_welririxEventBaseData.SetDirty("PAGENAME");
					bChanged = true;
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("PAGENAME");
					
					_welririxEventBaseData.PAGENAME = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("PAGENAME");
					_welririxEventBaseData.PAGENAME = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("PAGENAME", 	_welririxEventBaseData.PAGENAME);
				}

			}//P-Set
		} //P:PageName


		/// <summary>
		/// Get / Sets the value of ProductFamilyName.
		/// </summary>

		public virtual String ProductFamilyName
		{ //P
			get
			{
				if (CanAutoLoad("PRODFAMILYNAME"))
				{//al:autoload
					LoadByKey();
				}
				return (_welririxEventBaseData.PRODFAMILYNAME);
			}//P-Get

			set
			{
				if (CanAutoLoad("PRODFAMILYNAME"))
				{//al:autoload
					LoadByKey();
				}
				bool bChanged = false;
				if(_welririxEventBaseData.PRODFAMILYNAME != value)
				{
					_welririxEventBaseData.SetDirty("PRODFAMILYNAME");
					bChanged = true;
					IsValid = false;
					if (Component.IsEmptyValue(value))
					{//bc.1
						this.EventKey = NullDefault.IntDefault;
					}//ec.1
				}
				if (Component.IsEmptyValue(value))
				{//sv.2
					_welririxEventBaseData.SetNull("PRODFAMILYNAME");
					
					_welririxEventBaseData.PRODFAMILYNAME = NullDefault.StringDefault;			
				}//ec.2
				else
				{
					_welririxEventBaseData.SetNotNull("PRODFAMILYNAME");
					_welririxEventBaseData.PRODFAMILYNAME = value;
		
				}

				if(bChanged)
				{
					base.InternalOnPropertyChanged("PRODFAMILYNAME", 	_welririxEventBaseData.PRODFAMILYNAME);
				}

			}//P-Set
		} //P:ProductFamilyName




    /// <summary>
    /// Returns the system license for the business object.
    /// </summary>
    public override string SystemLicense
    {
      get
      {
return ("");
      }
    }

		/// <summary>
		/// Return the component data store for internal use.
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Serialization)]
		public override IComponentData UnderlyingDataStore
		{
			get
			{
				return _welririxEventBaseData;
			}
		}
		#endregion

		#region Internal/Protected Methods

		/// <summary>
		/// Method: CheckAllRequired()
		///
		/// 	On Presence of values for all the not-null columns
		///	
		///	When there are no values for the columns that are defined as NOT-NULL in the database, 
		///  then this method will bubble errors in the result. This method is generated with the 
		///  object graph which will automatically traverse through all the child objects.
		/// 

		/// </summary>
		protected override Result CheckAllRequired()
		{//M
			Result result = Result.Success;

			result =  base.CheckAllRequired();
			if (IsNull("EVENTKEY") && ComponentStatus != ComponentProcessStatus.New)
			{//vif.1
				result = result.Add(new Result(3539000, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "EventKey", "WelririxEvent")));
			}//vif.1
			if (IsNull("PRODFAMILYNAME"))
			{//vif.1
				result = result.Add(new Result(3539001, ResultSeverity.Error, LoadLocalString("Component_ErrorRequired", "ProductFamilyName", "WelririxEvent")));
			}//vif.1
			return result;
		}//M:CheckAllRequired()
		/// <summary>
		/// Method: CheckChildrenInDatabase()
		///
		///      Traverse the object graph and determine if any new children objects are in the database when the parent object is not in the database
		/// </summary>
		protected override Result CheckChildrenInDatabase()
		{
			Result result = Result.Success;
			result = base.CheckChildrenInDatabase();

			return result;
		}


		/// <summary>
		/// Method: GetDataValue(string name)
		///
		/// 	Gets the value of the property corresponding to the Column
		/// </summary>
		public override object GetDataValue(string name)
		{//M
			object ret = null;
			switch(name.ToUpper())
			{
				case ("ADDBY"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.ADDBY;
						break;
					}
				}//C:ADDBY
				case ("ADDDTTM"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.ADDDTTM;
						break;
					}
				}//C:ADDDTTM
				case ("BUSOBJNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.BUSOBJNAME;
						break;
					}
				}//C:BUSOBJNAME
				case ("DEFAULTCOMMENT"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.DEFAULTCOMMENT;
						break;
					}
				}//C:DEFAULTCOMMENT
				case ("DEFAULTCOMMENT_SEARCH"):
				{
					{//Add
						ret = _welririxEventBaseData.DEFAULTCOMMENT_SEARCH;
						break;
					}
				}//C:DEFAULTCOMMENT_SEARCH
				case ("DEFAULTDLLNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.DEFAULTDLLNAME;
						break;
					}
				}//C:DEFAULTDLLNAME
				case ("EVENTKEY"):
				{
					{//Add
						ret = _welririxEventBaseData.EVENTKEY;
						break;
					}
				}//C:EVENTKEY
				case ("METHODPREFIX"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.METHODPREFIX;
						break;
					}
				}//C:METHODPREFIX
				case ("METHODSIGNATURE"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.METHODSIGNATURE;
						break;
					}
				}//C:METHODSIGNATURE
				case ("MODBY"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.MODBY;
						break;
					}
				}//C:MODBY
				case ("MODDTTM"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.MODDTTM;
						break;
					}
				}//C:MODDTTM
				case ("NAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.NAME;
						break;
					}
				}//C:NAME
				case ("NAMESPACE"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.NAMESPACE;
						break;
					}
				}//C:NAMESPACE
				case ("PAGENAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.PAGENAME;
						break;
					}
				}//C:PAGENAME
				case ("PRODFAMILYNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						ret = _welririxEventBaseData.PRODFAMILYNAME;
						break;
					}
				}//C:PRODFAMILYNAME
				default:
					ret = base.GetDataValue(name);
					break;
			}//S
			return ret;
		}//M:GetDataValue(string name)
		/// <summary>
		///  Method GetFKRelationships
		///
		///  This will returns any one-to-many foreign key relationships not related to a child collection in
		///  a RelationPool. Any javascript string properties in there referring to server methods will need to be
		///  replaced at run-time.
		/// 
		/// 
		/// </summary>
		public static Result GetFKRelationships(ref RelationPool oFKRelationships)
		{//M
			Result res = Result.Success;

			return res;
       	}//M:GetFKRelationships(ref Welririx.RelationPool oFKRelationships)






        /// <summary>
		/// Method: GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        /// 	Returns the Schema Table of the WelririxEvent
		/// </summary>
		public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{//M
			Result result = Result.Success;

			if(m_SchemaTable == null)
			{
				lock(m_SchemaTableSync)
				{
					if (m_SchemaTable == null)
					{
					oTable = new Welririx.Core.Data.SchemaTable();

					oTable.Name = "HANSENEVENT";

					oTable.Owner = "Core";

					oTable.CommonID = "WelririxEvent";
					oTable.ProductFamily = "Core";
					oTable.HasNullRec = true;
					oTable.Moniker = "Welririx.Core.WelririxEvent";
					oTable.TableType = TableType.HomogeneousCached ;

					SchemaColumn oADDBY = new SchemaColumn ();
					oADDBY.Name = "ADDBY";
					oADDBY.CommonID = "AddedBy";
					oADDBY.DataType = "V";
					oADDBY.ParentObject = oTable;
					oADDBY.Length = 30;
					oADDBY.UseSearchOrder = 0;
					oADDBY.ShowSearchOrder = 0;
					oADDBY.DefaultValue = "";
					oADDBY.HasCheckConstraint = false;

					oTable.Columns.Add("ADDBY", oADDBY);


					SchemaColumn oADDDTTM = new SchemaColumn ();
					oADDDTTM.Name = "ADDDTTM";
					oADDDTTM.CommonID = "AddedDateTime";
					oADDDTTM.DataType = "T";
					oADDDTTM.ParentObject = oTable;
					oADDDTTM.Length = 0;
					oADDDTTM.UseSearchOrder = 0;
					oADDDTTM.ShowSearchOrder = 0;
					oADDDTTM.DefaultValue = "GETDATE()";
					oADDDTTM.HasCheckConstraint = false;

					oTable.Columns.Add("ADDDTTM", oADDDTTM);


					SchemaColumn oBUSOBJNAME = new SchemaColumn ();
					oBUSOBJNAME.Name = "BUSOBJNAME";
					oBUSOBJNAME.CommonID = "BusinessObjectName";
					oBUSOBJNAME.DataType = "V";
					oBUSOBJNAME.ParentObject = oTable;
					oBUSOBJNAME.Length = 60;
					oBUSOBJNAME.UseSearchOrder = 0;
					oBUSOBJNAME.ShowSearchOrder = 0;
					oBUSOBJNAME.DefaultValue = "";
					oBUSOBJNAME.HasCheckConstraint = false;
					oBUSOBJNAME.Key = "UNIQUE";

					oTable.UniqueConstraintColl.Add("BusinessObjectName");
					oTable.Columns.Add("BUSOBJNAME", oBUSOBJNAME);


					SchemaColumn oDEFAULTCOMMENT = new SchemaColumn ();
					oDEFAULTCOMMENT.Name = "DEFAULTCOMMENT";
					oDEFAULTCOMMENT.CommonID = "DefaultComment";
					oDEFAULTCOMMENT.DataType = "L";
					oDEFAULTCOMMENT.ParentObject = oTable;
					oDEFAULTCOMMENT.Length = 0;
					oDEFAULTCOMMENT.UseSearchOrder = 0;
					oDEFAULTCOMMENT.ShowSearchOrder = 0;
					oDEFAULTCOMMENT.DefaultValue = "";
					oDEFAULTCOMMENT.HasCheckConstraint = false;

					oTable.Columns.Add("DEFAULTCOMMENT", oDEFAULTCOMMENT);


					SchemaColumn oDEFAULTCOMMENT_SEARCH = new SchemaColumn ();
					oDEFAULTCOMMENT_SEARCH.Name = "DEFAULTCOMMENT_SEARCH";
					oDEFAULTCOMMENT_SEARCH.CommonID = "";
					oDEFAULTCOMMENT_SEARCH.DataType = "V";
					oDEFAULTCOMMENT_SEARCH.ParentObject = oTable;
					oDEFAULTCOMMENT_SEARCH.Length = 2000;
					oDEFAULTCOMMENT_SEARCH.UseSearchOrder = 0;
					oDEFAULTCOMMENT_SEARCH.ShowSearchOrder = 0;
					oDEFAULTCOMMENT_SEARCH.DefaultValue = "";
					oDEFAULTCOMMENT_SEARCH.HasCheckConstraint = false;

					oTable.Columns.Add("DEFAULTCOMMENT_SEARCH", oDEFAULTCOMMENT_SEARCH);


					SchemaColumn oDEFAULTDLLNAME = new SchemaColumn ();
					oDEFAULTDLLNAME.Name = "DEFAULTDLLNAME";
					oDEFAULTDLLNAME.CommonID = "DefaultDllName";
					oDEFAULTDLLNAME.DataType = "V";
					oDEFAULTDLLNAME.ParentObject = oTable;
					oDEFAULTDLLNAME.Length = 75;
					oDEFAULTDLLNAME.UseSearchOrder = 0;
					oDEFAULTDLLNAME.ShowSearchOrder = 0;
					oDEFAULTDLLNAME.DefaultValue = "";
					oDEFAULTDLLNAME.HasCheckConstraint = false;

					oTable.Columns.Add("DEFAULTDLLNAME", oDEFAULTDLLNAME);


					SchemaColumn oMETHODPREFIX = new SchemaColumn ();
					oMETHODPREFIX.Name = "METHODPREFIX";
					oMETHODPREFIX.CommonID = "DefaultMethodPrefix";
					oMETHODPREFIX.DataType = "V";
					oMETHODPREFIX.ParentObject = oTable;
					oMETHODPREFIX.Length = 20;
					oMETHODPREFIX.UseSearchOrder = 0;
					oMETHODPREFIX.ShowSearchOrder = 0;
					oMETHODPREFIX.DefaultValue = "";
					oMETHODPREFIX.HasCheckConstraint = false;

					oTable.Columns.Add("METHODPREFIX", oMETHODPREFIX);


					SchemaColumn oNAMESPACE = new SchemaColumn ();
					oNAMESPACE.Name = "NAMESPACE";
					oNAMESPACE.CommonID = "DefaultNamespace";
					oNAMESPACE.DataType = "V";
					oNAMESPACE.ParentObject = oTable;
					oNAMESPACE.Length = 300;
					oNAMESPACE.UseSearchOrder = 0;
					oNAMESPACE.ShowSearchOrder = 0;
					oNAMESPACE.DefaultValue = "";
					oNAMESPACE.HasCheckConstraint = false;

					oTable.Columns.Add("NAMESPACE", oNAMESPACE);


					SchemaColumn oEVENTKEY = new SchemaColumn ();
					oEVENTKEY.Name = "EVENTKEY";
					oEVENTKEY.CommonID = "EventKey";
					oEVENTKEY.DataType = "I";
					oEVENTKEY.ParentObject = oTable;
					oEVENTKEY.Length = 0;
					oEVENTKEY.UseSearchOrder = 0;
					oEVENTKEY.ShowSearchOrder = 0;
					oEVENTKEY.DefaultValue = "";
					oEVENTKEY.HasCheckConstraint = false;
					oEVENTKEY.Key = "PRIMARY";
					oEVENTKEY.RefTable = "ZEQ_HANSENEVENT";

					oTable.PrimaryKeyColl.Add("EVENTKEY");
					oTable.Columns.Add("EVENTKEY", oEVENTKEY);


					SchemaColumn oMODBY = new SchemaColumn ();
					oMODBY.Name = "MODBY";
					oMODBY.CommonID = "LastModifiedBy";
					oMODBY.DataType = "V";
					oMODBY.ParentObject = oTable;
					oMODBY.Length = 30;
					oMODBY.UseSearchOrder = 0;
					oMODBY.ShowSearchOrder = 0;
					oMODBY.DefaultValue = "";
					oMODBY.HasCheckConstraint = false;

					oTable.Columns.Add("MODBY", oMODBY);


					SchemaColumn oMODDTTM = new SchemaColumn ();
					oMODDTTM.Name = "MODDTTM";
					oMODDTTM.CommonID = "LastModifiedDateTime";
					oMODDTTM.DataType = "T";
					oMODDTTM.ParentObject = oTable;
					oMODDTTM.Length = 0;
					oMODDTTM.UseSearchOrder = 0;
					oMODDTTM.ShowSearchOrder = 0;
					oMODDTTM.DefaultValue = "";
					oMODDTTM.HasCheckConstraint = false;

					oTable.Columns.Add("MODDTTM", oMODDTTM);


					SchemaColumn oMETHODSIGNATURE = new SchemaColumn ();
					oMETHODSIGNATURE.Name = "METHODSIGNATURE";
					oMETHODSIGNATURE.CommonID = "MethodSignature";
					oMETHODSIGNATURE.DataType = "V";
					oMETHODSIGNATURE.ParentObject = oTable;
					oMETHODSIGNATURE.Length = 1000;
					oMETHODSIGNATURE.UseSearchOrder = 0;
					oMETHODSIGNATURE.ShowSearchOrder = 0;
					oMETHODSIGNATURE.DefaultValue = "";
					oMETHODSIGNATURE.HasCheckConstraint = false;

					oTable.Columns.Add("METHODSIGNATURE", oMETHODSIGNATURE);


					SchemaColumn oNAME = new SchemaColumn ();
					oNAME.Name = "NAME";
					oNAME.CommonID = "Name";
					oNAME.DataType = "V";
					oNAME.ParentObject = oTable;
					oNAME.Length = 300;
					oNAME.UseSearchOrder = 0;
					oNAME.ShowSearchOrder = 0;
					oNAME.DefaultValue = "";
					oNAME.HasCheckConstraint = false;
					oNAME.Key = "UNIQUE";

					oTable.UniqueConstraintColl.Add("Name");
					oTable.Columns.Add("NAME", oNAME);


					SchemaColumn oPAGENAME = new SchemaColumn ();
					oPAGENAME.Name = "PAGENAME";
					oPAGENAME.CommonID = "PageName";
					oPAGENAME.DataType = "V";
					oPAGENAME.ParentObject = oTable;
					oPAGENAME.Length = 300;
					oPAGENAME.UseSearchOrder = 0;
					oPAGENAME.ShowSearchOrder = 0;
					oPAGENAME.DefaultValue = "";
					oPAGENAME.HasCheckConstraint = false;

					oTable.Columns.Add("PAGENAME", oPAGENAME);


					SchemaColumn oPRODFAMILYNAME = new SchemaColumn ();
					oPRODFAMILYNAME.Name = "PRODFAMILYNAME";
					oPRODFAMILYNAME.CommonID = "ProductFamilyName";
					oPRODFAMILYNAME.DataType = "V";
					oPRODFAMILYNAME.ParentObject = oTable;
					oPRODFAMILYNAME.Length = 60;
					oPRODFAMILYNAME.UseSearchOrder = 0;
					oPRODFAMILYNAME.ShowSearchOrder = 0;
					oPRODFAMILYNAME.DefaultValue = "";
					oPRODFAMILYNAME.HasCheckConstraint = false;
					oPRODFAMILYNAME.Key = "UNIQUE";

					oTable.UniqueConstraintColl.Add("ProductFamilyName");
					oTable.Columns.Add("PRODFAMILYNAME", oPRODFAMILYNAME);


						m_SchemaTable = oTable;
					}
				}
			}
			oTable = m_SchemaTable;
			return result;
		}//M:GetSchemaTable(out Welririx.Core.SchemaTable oTable)

		/// <summary>
		/// Method: GetTableNameOfChildCollection(string sFKCommonID)
		///
		/// 	Returns the Table Name of the given FKCommonId Collection
		/// </summary>
		public static String GetTableNameOfChildCollection( string sFKCommonID )
		{//M:GetTableNameOfChildCollection(string sFKCommonID)
			String sTableName = null;
			if ( sFKCommonID.CompareTo ( "AssociatedEvents" ) == 0 )
			{//vif.1
				sTableName = "Core.EventHandler";
				return sTableName;
			}

			return sTableName;
		}//M:GetTableNameOfChildCollection(string sFKCommonID)

		/// <summary>
		/// Method: GetTheSchemaTable(out Welririx.Core.SchemaTable oTable)
		///
		/// 	Returns the Schema Table of the WelririxEvent.
		/// </summary>
		protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
		{
			Result result = Result.Success;

			oTable = null;
		
			result = GetSchemaTable(out oTable);

			if (result.IsSuccess)
			{//hlif:success
				result = AppendParentClassColumnsToSchema(ref oTable);
			}//hlelif:success

			return result;


		}//M:GetTheSchemaTable(out Welririx.Core.SchemaTable oTable)


		/// <summary>
		/// Method: SetDataValue(string name, object value)
		///
		/// 	Sets the value of the Column in the property with the specified value.
		/// </summary>
		public override Result SetDataValue(string name, object value)
		{//M
			Result result = Result.Success;
		    string sName = name.ToUpper();
			switch(sName)
			{
				case ("ADDBY"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.ADDBY)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("ADDBY");
								
								_welririxEventBaseData.ADDBY = (String)value;
								base.InternalOnPropertyChanged("ADDBY", 	_welririxEventBaseData.ADDBY);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("ADDBY");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("ADDBY");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:ADDBY
				case ("ADDDTTM"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.DateTime)
						{//tif:valiedvalue
							if ((DateTime)value != _welririxEventBaseData.ADDDTTM)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("ADDDTTM");
								
								_welririxEventBaseData.ADDDTTM = (DateTime)value;
								base.InternalOnPropertyChanged("ADDDTTM", 	_welririxEventBaseData.ADDDTTM);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("ADDDTTM");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("ADDDTTM");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:ADDDTTM
				case ("BUSOBJNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.BUSOBJNAME)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("BUSOBJNAME");
								IsValid = false;
								_welririxEventBaseData.BUSOBJNAME = (String)value;
								base.InternalOnPropertyChanged("BUSOBJNAME", 	_welririxEventBaseData.BUSOBJNAME);

								if (Component.IsEmptyValue(value))
								{//bc.1
									SetDataValue("EVENTKEY",NullDefault.IntDefault);
								}//ec.1
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("BUSOBJNAME");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("BUSOBJNAME");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:BUSOBJNAME
				case ("DEFAULTCOMMENT"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.DEFAULTCOMMENT)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("DEFAULTCOMMENT");
								
								_welririxEventBaseData.DEFAULTCOMMENT = (String)value;
								base.InternalOnPropertyChanged("DEFAULTCOMMENT", 	_welririxEventBaseData.DEFAULTCOMMENT);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("DEFAULTCOMMENT");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("DEFAULTCOMMENT");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:DEFAULTCOMMENT
				case ("DEFAULTCOMMENT_SEARCH"):
				{
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.DEFAULTCOMMENT_SEARCH)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("DEFAULTCOMMENT_SEARCH");
								
								_welririxEventBaseData.DEFAULTCOMMENT_SEARCH = (String)value;
								base.InternalOnPropertyChanged("DEFAULTCOMMENT", 	_welririxEventBaseData.DEFAULTCOMMENT);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("DEFAULTCOMMENT_SEARCH");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("DEFAULTCOMMENT_SEARCH");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:DEFAULTCOMMENT_SEARCH
				case ("DEFAULTDLLNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.DEFAULTDLLNAME)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("DEFAULTDLLNAME");
								
								_welririxEventBaseData.DEFAULTDLLNAME = (String)value;
								base.InternalOnPropertyChanged("DEFAULTDLLNAME", 	_welririxEventBaseData.DEFAULTDLLNAME);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("DEFAULTDLLNAME");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("DEFAULTDLLNAME");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:DEFAULTDLLNAME
				case ("EVENTKEY"):
				{
					{//Add
						if(value is System.Int32)
						{//tif:valiedvalue
							if ((int)value != _welririxEventBaseData.EVENTKEY)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("EVENTKEY");
								IsValid = false;
								// Changing the caller key will clear the loaded flag.
								IsLoaded = false;
								_welririxEventBaseData.EVENTKEY = (int)value;
								NotifyParent();
								base.InternalOnPropertyChanged("EVENTKEY", 	_welririxEventBaseData.EVENTKEY);

							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("EVENTKEY");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("EVENTKEY");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:EVENTKEY
				case ("METHODPREFIX"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.METHODPREFIX)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("METHODPREFIX");
								
								_welririxEventBaseData.METHODPREFIX = (String)value;
								base.InternalOnPropertyChanged("METHODPREFIX", 	_welririxEventBaseData.METHODPREFIX);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("METHODPREFIX");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("METHODPREFIX");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:METHODPREFIX
				case ("METHODSIGNATURE"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.METHODSIGNATURE)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("METHODSIGNATURE");
								
								_welririxEventBaseData.METHODSIGNATURE = (String)value;
								base.InternalOnPropertyChanged("METHODSIGNATURE", 	_welririxEventBaseData.METHODSIGNATURE);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("METHODSIGNATURE");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("METHODSIGNATURE");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:METHODSIGNATURE
				case ("MODBY"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.MODBY)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("MODBY");
								
								_welririxEventBaseData.MODBY = (String)value;
								base.InternalOnPropertyChanged("MODBY", 	_welririxEventBaseData.MODBY);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("MODBY");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("MODBY");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:MODBY
				case ("MODDTTM"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.DateTime)
						{//tif:valiedvalue
							if ((DateTime)value != _welririxEventBaseData.MODDTTM)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("MODDTTM");
								
								_welririxEventBaseData.MODDTTM = (DateTime)value;
								base.InternalOnPropertyChanged("MODDTTM", 	_welririxEventBaseData.MODDTTM);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("MODDTTM");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("MODDTTM");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.DateTime", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:MODDTTM
				case ("NAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.NAME)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("NAME");
								IsValid = false;
								_welririxEventBaseData.NAME = (String)value;
								base.InternalOnPropertyChanged("NAME", 	_welririxEventBaseData.NAME);

								if (Component.IsEmptyValue(value))
								{//bc.1
									SetDataValue("EVENTKEY",NullDefault.IntDefault);
								}//ec.1
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("NAME");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("NAME");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:NAME
				case ("NAMESPACE"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.NAMESPACE)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("NAMESPACE");
								
								_welririxEventBaseData.NAMESPACE = (String)value;
								base.InternalOnPropertyChanged("NAMESPACE", 	_welririxEventBaseData.NAMESPACE);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("NAMESPACE");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("NAMESPACE");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:NAMESPACE
				case ("PAGENAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.PAGENAME)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("PAGENAME");
								
								_welririxEventBaseData.PAGENAME = (String)value;
								base.InternalOnPropertyChanged("PAGENAME", 	_welririxEventBaseData.PAGENAME);
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("PAGENAME");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("PAGENAME");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:PAGENAME
				case ("PRODFAMILYNAME"):
				{
					if (CanAutoLoad(name)) //al:autoload
						LoadByKey(); 
					{//Add
						if(value is System.String)
						{//tif:valiedvalue
							if ((String)value != _welririxEventBaseData.PRODFAMILYNAME)
							{//tif:valiedvalue
								_welririxEventBaseData.SetDirty("PRODFAMILYNAME");
								IsValid = false;
								_welririxEventBaseData.PRODFAMILYNAME = (String)value;
								base.InternalOnPropertyChanged("PRODFAMILYNAME", 	_welririxEventBaseData.PRODFAMILYNAME);

								if (Component.IsEmptyValue(value))
								{//bc.1
									SetDataValue("EVENTKEY",NullDefault.IntDefault);
								}//ec.1
							}//ec.2
							if (Component.IsEmptyValue(value))
							{//vif.4
								_welririxEventBaseData.SetNull("PRODFAMILYNAME");
							}//vif.4
							else
							{
								_welririxEventBaseData.SetNotNull("PRODFAMILYNAME");
							}//vif.4
						}//tif:valiedvalue
						else
						{//telif:invalidvalue
						    result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.String", Convert.ToString(value)));
						}//telif:invalidvalue
						break;
					}
				}//C:PRODFAMILYNAME
				default:
					result = base.SetDataValue(name, value);
					break;
			}//S

			return result;
		}//M:SetDataValue(string name, object value)

		/// <summary>
		/// Method SetDefaultValues()
		///
		/// 	This method sets the default values for non-null columns
		/// </summary>
		public override void SetDefaultValues()
		{//M
			_welririxEventBaseData.ADDBY = NullDefault.StringDefault;
			_welririxEventBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_welririxEventBaseData.BUSOBJNAME = NullDefault.StringDefault;
			_welririxEventBaseData.DEFAULTCOMMENT = NullDefault.StringDefault;
			_welririxEventBaseData.DEFAULTDLLNAME = NullDefault.StringDefault;
			_welririxEventBaseData.EVENTKEY = NullDefault.IntDefault;
			_welririxEventBaseData.METHODPREFIX = NullDefault.StringDefault;
			_welririxEventBaseData.METHODSIGNATURE = NullDefault.StringDefault;
			_welririxEventBaseData.MODBY = NullDefault.StringDefault;
			_welririxEventBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_welririxEventBaseData.NAME = NullDefault.StringDefault;
			_welririxEventBaseData.NAMESPACE = NullDefault.StringDefault;
			_welririxEventBaseData.PAGENAME = NullDefault.StringDefault;
			_welririxEventBaseData.PRODFAMILYNAME = NullDefault.StringDefault;



			base.SetDefaultValues();
		}//M:SetDefaultValues()
		#endregion
			private static object m_SchemaTableSync = new object();
			[Serializable]
        	[System.CodeDom.Compiler.GeneratedCode("Business Object Generator Rev 8.4.0.0", "8.4.0.0")]
            public class WelririxEventBaseData : ComponentData<WelririxEventBaseData>
        	{
			public string ADDBY;
			public DateTime ADDDTTM;
			public string BUSOBJNAME;
			public string DEFAULTCOMMENT;
			public string DEFAULTCOMMENT_SEARCH;
			public string DEFAULTDLLNAME;
			public int EVENTKEY;
			public string METHODPREFIX;
			public string METHODSIGNATURE;
			public string MODBY;
			public DateTime MODDTTM;
			public string NAME;
			public string NAMESPACE;
			public string PAGENAME;
			public string PRODFAMILYNAME;
			public WelririxEventBaseData()
                : base(15)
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
					case "BUSOBJNAME":
						index = 2;
						break;
					case "DEFAULTCOMMENT":
						index = 3;
						break;
					case "DEFAULTCOMMENT_SEARCH":
						index = 4;
						break;
					case "DEFAULTDLLNAME":
						index = 5;
						break;
					case "EVENTKEY":
						index = 6;
						break;
					case "METHODPREFIX":
						index = 7;
						break;
					case "METHODSIGNATURE":
						index = 8;
						break;
					case "MODBY":
						index = 9;
						break;
					case "MODDTTM":
						index = 10;
						break;
					case "NAME":
						index = 11;
						break;
					case "NAMESPACE":
						index = 12;
						break;
					case "PAGENAME":
						index = 13;
						break;
					case "PRODFAMILYNAME":
						index = 14;
						break;
				}
				return index;
			}

			protected override void Copy(WelririxEventBaseData from, WelririxEventBaseData to)
			{
				to.ADDBY = from.ADDBY;
				to.ADDDTTM = from.ADDDTTM;
				to.BUSOBJNAME = from.BUSOBJNAME;
				to.DEFAULTCOMMENT = from.DEFAULTCOMMENT;
				to.DEFAULTCOMMENT_SEARCH = from.DEFAULTCOMMENT_SEARCH;
				to.DEFAULTDLLNAME = from.DEFAULTDLLNAME;
				to.EVENTKEY = from.EVENTKEY;
				to.METHODPREFIX = from.METHODPREFIX;
				to.METHODSIGNATURE = from.METHODSIGNATURE;
				to.MODBY = from.MODBY;
				to.MODDTTM = from.MODDTTM;
				to.NAME = from.NAME;
				to.NAMESPACE = from.NAMESPACE;
				to.PAGENAME = from.PAGENAME;
				to.PRODFAMILYNAME = from.PRODFAMILYNAME;
			}
            }


    #endregion
	}//C:WelririxEventBase
}//N:Welririx.Core
