using System;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;
using Component = Welririx.Core.Business.Component;
using ComponentCollection = Welririx.Core.Business.ComponentCollection;

namespace Welririx.Core
{
	/// <summary>
	/// Represents a collection of WelririxEventBase objects.
	/// </summary>
	/// <remarks>
	/// <pre>
	/// 
	/// This class is an infrastructure class intended to be managed by the WELRIRIX framework.
	/// It is intentionally public since its functionality must be accessible
	/// to all parts of the WELRIRIX system, however the user should be concerned with the
	/// concrete class only that inherits from this class.
	/// 
	/// It should not be used directly to instantiate a collection object.
	/// 
	/// When a new instance of a concrete collection class is created, the user
	/// should know the fields in the table that uniquely identify a record
	/// and the fields in the table that are mandatory (ie. NOT NULL).
	/// 
	/// These fields should be set in the concrete collection class' constructor and in the
	/// constructors of this collection class.
	/// 
	/// In addition to unconditional retrievals, the user can load the collection
	/// selectively. A select can be based on foreign keys or unique indexes as defined
	/// in the physical table.  The identification of the fields become most
	/// important in this case because the user must know 
	/// how to create an index that will be the optimal performance solution for this
	/// type of presentation.
	/// 
	/// </pre>
	/// </remarks>
	[GeneratedCode("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", @"8.4.0.0")]
	public class WelririxEventCollectionBase : ComponentCollection, IWelririxEventCollectionBase
	{
	#region Class Data Members / Property Members Area
		private WelririxEventBase.WelririxEventBaseData _welririxEventBaseData = new WelririxEventBase.WelririxEventBaseData();


		#region Public Properties
		/// <summary>
        /// Gets or sets the unique key field EventKey of the collection
		/// <para>
		/// 'EventKey' is the primary key field.</para>
		/// <para>
		/// This field is of the logical type Integer, and will bind correctly to all .NET
		/// data providers supported by Welririx Solaris. </para>
		/// <para>
		/// If a property is set to the provider-dependent representation of System.DBNull, the
		/// property will automatically be converted to the instance of type Welririx.Core.Business.NullDefault.
		/// As a result, all DBNull values will be presented as the WELRIRIX NullDefault.Null value.
		/// This behavior explicitly supports the workings of the object relational mapping between the
		/// database (and the provider), and the WELRIRIX framework.  Note that the actual database value
		/// will not be changed until the object is persisted with an Update call.</para>
		/// <para>
		/// If a column value returned from data access is NULL in the database, it will be treated
		/// as NullDefault.Null inside the component.  The reverse is also true.  When a property
		/// of a business object returns a NullDefault.Null value, the exact same database level column will
		/// contain NULL.</para>
		/// </summary>
		/// <value>
		/// An integer value representing the EventKey property of the business entity.
		/// </value>
		public virtual int EventKey
		{
			get { return _welririxEventBaseData.EVENTKEY; }
			set
			{
				bool bParentValueChanged = false;
				bool bValueChanged = false;
				if ( _welririxEventBaseData.EVENTKEY != value ) 
				{
					_welririxEventBaseData.SetDirty("EVENTKEY");
					bValueChanged = true;
					IsValid = false;
					IsLoaded = false;
					bParentValueChanged = true;
				}
				if( Component.IsEmptyValue(value) ) 
				{
					_welririxEventBaseData.SetNull("EVENTKEY");
					_welririxEventBaseData.EVENTKEY = NullDefault.IntDefault;
				}
				else
				{
					_welririxEventBaseData.SetNotNull("EVENTKEY");
					_welririxEventBaseData.EVENTKEY = value;
				}
				if( bParentValueChanged )
				{
					NotifyParent();
				}
				if ( bValueChanged )
				{
					InternalOnPropertyChanged( "EVENTKEY" , _welririxEventBaseData.EVENTKEY );
				}
			}
		}
		/// <summary>
		/// Returns licensing for the current deployment
		/// </summary>
		public override string SystemLicense
		{
			get { return @""; }
		}

		#region IWelririxEventCollectionBase Members

		/// <summary>
		/// Gets the underlying data store.
		/// </summary>
		/// <remarks>
		/// This property provides public access to the underlying data container, and is part of the
		/// interface implementation of IComponentCollection.  In general, this interface and access to 
		/// these members are not wise for general purposes.
		/// </remarks>
		[ClientVisibility(ClientVisibility.VisibilityLevel.ExposeClientOnly)]
		public override IComponentData UnderlyingDataStore
		{
			get { return _welririxEventBaseData; }
		}

		#endregion

		#endregion //Public Properties
	#endregion //Class Data Members / Property Members Area

	#region Constructor/Destructor Area
		
		/// <summary>
		/// Initializes a new instance of the WelririxEventCollectionBase class.
		/// </summary>
		public WelririxEventCollectionBase() : base()
		{
			m_sTableName = "HANSENEVENT";
			KeyColumns.Add(new DBRef ( m_sTableName , "EVENTKEY" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "BUSOBJNAME" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "NAME" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "PRODFAMILYNAME" ) );
			SetDefaultValues();
		}

		/// <summary>
		/// Must declare a constructor for serialization even
		/// though the base class defines it as protected.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public WelririxEventCollectionBase(SerializationInfo info, StreamingContext context) : base( info, context ) 
		{
			m_sTableName = "HANSENEVENT";
			KeyColumns.Add(new DBRef ( m_sTableName , "EVENTKEY" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "BUSOBJNAME" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "NAME" ) );
			IDColumns.Add(new DBRef ( m_sTableName , "PRODFAMILYNAME" ) );
			SetDefaultValues();
		}

		/// <summary>
		/// According to the definition of the type of this collection,
		/// this method will return the type of the child object.
		/// </summary>
		/// <returns></returns>
		protected override string ChildMoniker
		{
			get 
			{ 
				return "Welririx.Core.WelririxEvent"; 
			}
		}


	#endregion			
	#region Public Methods Area
		/// <summary>
		/// Gets the value of an arbitrary property value by name.
		/// </summary>
		/// <param name="name">The database field name of the property.</param>
		/// <returns></returns>
		public override object GetDataValue( string name )
		{
			object oReturnValue = null;
			string sName = name.ToUpper();
            switch ( sName )
            {
                case "EVENTKEY":
                    {
                        oReturnValue = _welririxEventBaseData.EVENTKEY;
                    }
                    break;
                default:
                    {
                        oReturnValue = base.GetDataValue( name );
                    }
                    break;
            }

            return oReturnValue;
		}

		/// <summary>
		/// Returns a <c>Hashtable</c> containing full datatype information for
		/// each table column represented by this collection.  The hash key is
		/// the database column name.  The information is encapsulated in an
		/// instance of the class <see cref="Welririx.Core.Data.SchemaTable"/>.
		/// </summary>
		/// <para><b>Revision History</b></para>
		/// <para>*	10/22/01 ADO++ */</para>
		/// <para>*	11/09/01 changed method signature ADO++ */</para>
		/// <para>*	6/1/2003
		/// IP Fix, changed method from private to protected.  This allows
		/// overrides in concrete classes! */</para>
		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			return Welririx.Core.WelririxEventBase.GetSchemaTable(out oTable);
		}

		/// <summary>
		/// Gets the schema for the underlying object.
		/// </summary>
		/// <param name="oTable"></param>
		/// <returns></returns>
		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			oTable = null;
			return Welririx.Core.WelririxEventBase.GetSchemaTable(out oTable);
		}


		/// <summary>
		/// Sets the value of a data member on this class.  Returns <c>Result</c>
		/// indicating success or failure.
		/// </summary>
		/// <param name="name">
		/// The database column name of the data member.
		/// </param>
		/// <param name="value">The value to store in the data member.</param>
		public override Result SetDataValue( string name, object value )
		{
			Result oResult = Result.Success;
			string sName = name.ToUpper();
            switch ( sName )
            {
                case "EVENTKEY":
                    {
                        if ( value is int )
                        {
                            if ( (int)value != _welririxEventBaseData.EVENTKEY ) 
                            {
                                _welririxEventBaseData.SetDirty( "EVENTKEY" );
                                IsValid = false;
                                IsLoaded = false;
                                _welririxEventBaseData.EVENTKEY = (int)value ;
                                NotifyParent();
                                InternalOnPropertyChanged( "EVENTKEY" , _welririxEventBaseData.EVENTKEY );
                            }
                            if( Component.IsEmptyValue( value ) )
                            {
                                _welririxEventBaseData.SetNull( "EVENTKEY" );
                            }
                            else
                            {
                                _welririxEventBaseData.SetNotNull( "EVENTKEY" );
                            }
                        }	
                        else
                        {
                            oResult = new Result( ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString( "Component_ErrorInvalidValue"  , new string[] { name, "System.Int32", Convert.ToString( value )} ) );
                        }
                    }
                    break;
                default:
                    {
                        oResult = base.SetDataValue( name, value );
                    }
                    break;
                
            }
			return oResult;
		}
		/// <summary>
		/// This method sets the default values of the internal
		/// data members that implement properties.
		/// </summary>
		/// <revisionHistory>
		/// <revision date="3/2006">Addition of new properties.  Includes placing the protected in-line
		/// variables in a protected internal container class</revision>
		/// </revisionHistory>
        public override void SetDefaultValues()
		{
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
		}


		#endregion //Public Methods Area
	#region Data Binding And Persistance Area
	#endregion //Data Binding And Persistance Area
	#region Business Area

	#endregion //Business Area
	}
}
