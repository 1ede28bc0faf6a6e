using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Component = Welririx.Core.Business.Component;
using ComponentCollection = Welririx.Core.Business.ComponentCollection;

namespace Welririx.Core
{
	/// <summary>
	/// This is an collection class that serves representing each row in the SESSIONDATA table. To edit the functionality
	/// you should only make changes to the derived class because changes to this file will be overwritten if the code is  
	/// regenerated.
	/// </summary>
	[GeneratedCode("ObtaZa - RenraTro Rev 8.4.0.0","8.4.0.0")]
	public class SessionDataCollectionBase : ComponentCollection, ISessionDataCollectionBase
	{
		private SessionDataBase.SessionDataBaseData _sessionDataBaseData = new SessionDataBase.SessionDataBaseData();

		/// <summary>
		/// The constructor that sets apart the key columns and the ID columns.
		/// </summary>
		public SessionDataCollectionBase () : base()
		{
			m_sTableName = "SESSIONDATA";

			KeyColumns.Add(new DBRef(m_sTableName, "SESSIONDATAKEY"));

			IDColumns.Add(new DBRef(m_sTableName, "APPLETID"));
			IDColumns.Add(new DBRef(m_sTableName, "DATAKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "SESSIONID"));
			SetDefaultValues();
		}

		/// <summary>
		/// The constructor used by deserialization.
		/// </summary>
		/// <param name="info">Serialization information.</param>
		/// <param name="context">Serialization context.</param>
		public SessionDataCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
			m_sTableName = "SESSIONDATA";

			KeyColumns.Add(new DBRef(m_sTableName, "SESSIONDATAKEY"));

			IDColumns.Add(new DBRef(m_sTableName, "APPLETID"));
			IDColumns.Add(new DBRef(m_sTableName, "DATAKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "SESSIONID"));
			SetDefaultValues();
		}

		/// <summary>
		/// <see cref = "IComponent.Moniker"/>
		/// </summary>
		protected override string ChildMoniker
		{
			get
			{
				return "Welririx.Core.SessionData";
			}
		}

		/// <summary>
		/// The primary key field 'SESSIONDATAKEY'.
		/// </summary>
		/// <remarks>
		///  Description for this property was not found in the database.
		/// </remarks>
		public virtual int SessionDataKey
		{
			get
			{
				return _sessionDataBaseData.SESSIONDATAKEY;
			}

			set
			{
				Boolean bDirtyChanged = false;
				Boolean bPropertyChanged = false;
				if (_sessionDataBaseData.SESSIONDATAKEY != value)
				{
					_sessionDataBaseData.SetDirty("SESSIONDATAKEY");
					bPropertyChanged = true;
					IsValid = false;
					IsLoaded = false;
					bDirtyChanged = true;
				}

				if (Component.IsEmptyValue(value))
				{
					_sessionDataBaseData.SetNull("SESSIONDATAKEY");
					_sessionDataBaseData.SESSIONDATAKEY = NullDefault.IntDefault;
				}
				else
				{
					_sessionDataBaseData.SetNotNull("SESSIONDATAKEY");
					_sessionDataBaseData.SESSIONDATAKEY = value;
				}

				if (bDirtyChanged)
				{
					NotifyParent();
				}

				if (bPropertyChanged)
				{
					InternalOnPropertyChanged("SESSIONDATAKEY", _sessionDataBaseData.SESSIONDATAKEY);
				}
			}
		}

        /// <summary>
        /// Gets the system license.
        /// </summary>
        public override String SystemLicense
        {
            get { return ""; }
        }

		/// <summary>
		/// Returns the data store for the component
		/// </summary>
		[ClientVisibility(ClientVisibility.VisibilityLevel.Deny)]
		public override IComponentData UnderlyingDataStore {
			get { return _sessionDataBaseData; }
		}

		/// <summary>
		/// Get a value for a particular property.
		/// <param name="name">A string that should map up to a real property in 
		/// the object or it will return a null value.</param>
		/// </summary>
		public override object GetDataValue(string name)
		{
			object oValueToReturn = null;
			
			switch (name.ToUpper())
			{
				case "SESSIONDATAKEY":
					oValueToReturn = _sessionDataBaseData.SESSIONDATAKEY;
					break;
				default:
					oValueToReturn = base.GetDataValue(name);
					break;
			}

			return oValueToReturn;
		}

        /// <summary>
        /// Static method used to retrieve a SchemaTable representing the view.  The SchemaTable can be used 
        /// to retrieve the row and column properties of a view.  Using the SchemaTable methods it is possible to 
        /// retrieve primitve types along with length and any reference table values.
        /// <param name="oTable">
        /// An output parameter for the instance of the SchemaTable object.  This will be null if there was an error.</param><br></br>
        /// <returns>An instance of <see cref="Welririx.Core.Result"/></returns>

        /// </summary>
        /// <example> The following example illustrates retrieving a SchemaTable to access the property<br></br>
        /// <code>
        /// SchemaTable oTable;
        /// string sEntity = SessionDataBase.GetSchemaTable(out oTable).GetDataValue("SESSIONDATAKEY", "EntityName", "");
        /// <br></br> 
        /// // To get the Reference Table Values, use the following example:
        /// <br></br>
        /// string sReferenceTable = SessionDataBase.GetSchemaTable(out oTable).GetDataValue("SESSIONDATAKEY", "ReferenceTable", "");
        /// 
        /// </code>
        /// </example >
        /// <seealso cref="Welririx.Core.Data.SchemaTable"/>
        /// <seealso cref="Welririx.Core.Data.SchemaCollection"/>
        /// <seealso cref="Welririx.Core.Data.SchemaElement"/>
        /// <seealso cref="Welririx.Core.Result"/>

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return SessionDataBase.GetSchemaTable(out oTable);
        }


        /// <summary>
        /// Protected method used to retrieve a SchemaTable representing the view.  This is virtual, so to override the  
        /// GetSchemaTable behavior this method needs to be overridden in the derived class.
        /// <param name="oTable">
        /// An output parameter for the instance of the SchemaTable object. This will be null if there was an error.</param><br></br>
        /// <returns>An instance of <see cref="Welririx.Core.Result"/></returns>
        /// </summary>
        /// <seealso cref="Welririx.Core.Data.SchemaTable"/>

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return SessionDataBase.GetSchemaTable(out oTable);
        }

		/// <summary>
		/// Set a value for a particular property.
		/// <param name="name">A string that should map up to a real property in the object that can be set.</param>
		/// <param name="value">The object value to set the property to.  If the object type does not match the
		/// return type of the property a result of "ValueTypeMismatch" will be returned.</param>
		/// </summary>
		/// <returns>The <see cref="Welririx.Core.Result" /> of the attempt.  If there was a key mismatch in whatever this method is going
		/// to retrieve the result will be "ValueTypeMismatch".
		/// </returns>
		public override Result SetDataValue(string name, object value)
		{
			Result result = Result.Success;
			
			switch (name.ToUpper())
			{
				case "SESSIONDATAKEY":
					if (value is Int32)
					{
						if ((Int32)value != _sessionDataBaseData.SESSIONDATAKEY)
						{
							_sessionDataBaseData.SetDirty("SESSIONDATAKEY");
							IsValid = false;
							IsLoaded = false;
							_sessionDataBaseData.SESSIONDATAKEY = (Int32) value;
							NotifyParent();
							InternalOnPropertyChanged("SESSIONDATAKEY", _sessionDataBaseData.SESSIONDATAKEY);
						}
						if (Component.IsEmptyValue(value))
						{
							_sessionDataBaseData.SetNull("SESSIONDATAKEY");
						}
						else
						{
							_sessionDataBaseData.SetNotNull("SESSIONDATAKEY");
						}
					}
					else
					{
						result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.FatalError,
						   LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", Convert.ToString(value)));
					}
					break;
				default:
					result = base.SetDataValue(name, value);
					break;
			}

			return result;
		}

		/// <summary>
		/// Initializes the underlying database record.
		/// </summary>
		public override void SetDefaultValues()
		{
			_sessionDataBaseData.ADDBY = NullDefault.StringDefault;
			_sessionDataBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			_sessionDataBaseData.APPLETID = NullDefault.StringDefault;
			_sessionDataBaseData.DATAKEY = NullDefault.StringDefault;
			_sessionDataBaseData.MODBY = NullDefault.StringDefault;
			_sessionDataBaseData.MODDTTM = NullDefault.DateTimeDefault;
			_sessionDataBaseData.SESSIONDATAKEY = NullDefault.IntDefault;
			_sessionDataBaseData.SESSIONID = NullDefault.StringDefault;
			_sessionDataBaseData.VALUE = NullDefault.StringDefault;
			base.SetDefaultValues();
		}
	}
}
