using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Serialization;
using System.Runtime.Serialization;
using Welririx.Core.Attributes;

namespace Welririx.Core
{
	/// <summary>GENERATED BASE CLASS - Do not modify
	/// The business class representing a collection of CMDM SystemInformation components business objects.
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Contoso Generator Rev 8.4.0.0", "8.4.0.0")]
    public class SystemInformationCollectionBase : ComponentCollection, ISystemInformationCollectionBase
    {
        //Create a private type instance of the data object that holds the data for this component
        private SystemInformationBase.SystemInformationBaseData _systemInformationBaseData = new SystemInformationBase.SystemInformationBaseData();

        #region Constructors
		/// <summary>
		/// Initializes a new instance of the SystemInformationCollectionBase class
		/// </summary>
        public SystemInformationCollectionBase() : base()
        {
            //Fill in the database table name to which this component maps:
            m_sTableName = "SystemInformation";

            //Declare the database table keys:
            this.KeyColumns.Add(new DBRef(m_sTableName, "SYSTEMKEY"));

            SetDefaultValues();
        }

        //Constructor needed for ISerializable deserialization
        /// <summary>
        /// Initializes a new instance of the SystemInformationCollectionBase class
        /// </summary>
        /// <param name="info">The serialization information</param>
        /// <param name="context">The streaming context</param>
        public SystemInformationCollectionBase(SerializationInfo info, StreamingContext context )
            : base(info, context)
        {
            //Fill in the database table name to which this component maps:
            m_sTableName = "SystemInformation";

            //Declare the database table keys:
            this.KeyColumns.Add(new DBRef(m_sTableName, "SYSTEMKEY"));

            SetDefaultValues();
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// A string that is used as the child's moniker when the child is added to the parent
        /// </summary>
        protected override string ChildMoniker
        {
            get { return @"Welririx.Core.SystemInformation";  }
        }

        /// <summary>
        /// The value of the <see cref="SystemInformation.SYSTEMKEY">SYSTEMKEY</see> property
        /// </summary>
        public virtual string Key 
        { 
            get
            {
        		return _systemInformationBaseData.SYSTEMKEY; 
            }
            set
            {
                bool bRaiseParentChange = false;
                bool bRaiseDataChanged = false;

                if (_systemInformationBaseData.SYSTEMKEY != value)
                {
                    _systemInformationBaseData.SetDirty("SYSTEMKEY");
                    bRaiseDataChanged = true;
                    IsValid = false;
                    IsLoaded = false;
                    bRaiseParentChange = true;
                }

                if (IsEmptyValue(value))
                {
                	_systemInformationBaseData.SetNull("SYSTEMKEY");
                    _systemInformationBaseData.SYSTEMKEY = NullDefault.StringDefault;
                }
                else
                {
                    _systemInformationBaseData.SetNotNull("SYSTEMKEY");
                    _systemInformationBaseData.SYSTEMKEY = value;
                }

                if (bRaiseParentChange)
                {
                    NotifyParent();
                }

                if (bRaiseDataChanged)
                {
                    InternalOnPropertyChanged("SYSTEMKEY", _systemInformationBaseData.SYSTEMKEY);
                }
            }
        } 

		/// <summary>
        /// Gets or sets the value of the SystemLicense this Component.
		/// This is the Welririx product license that this component is required by.
        /// </summary>
        /// <value>Type: string, Required, Use license: YCMD1400, Welririx license: *NONE*</value>
        public override string SystemLicense
        {
				get { return SystemInformationBase.SystemLicenseValue; }
        }
	
		/// <summary>
		/// Returns the data store (e.g. data set or data reader) that underlies
		/// the component
		/// </summary>
		[ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Internal)]
		public override Welririx.Core.Business.IComponentData UnderlyingDataStore
		{
			get { return _systemInformationBaseData; }
		}
        #endregion //Properties

        /// <summary>
		/// Uses the name string as a property name and returns value in the corresponding property
		/// </summary>
        /// <param name="name">A string containing the name the SystemInformation property</param>
        /// <returns>Value of the requested property as Object. Type of Value depends upon object returned </returns>
        /// <remarks>
        /// The name passed will be one of the fields of the respective data object or one of the custom fields of that record.
        /// If no property/field with the given name exists then the base GetValue method is invoked passing the name, which will lookup the custom fields in 
        /// CustomFieldCollection and return the value accordingly. Names of the fields of the data object are available in the <see cref="Data.SystemInformation">
        /// SystemInformation Data class</see>.
        /// </remarks>
        public override object GetDataValue ( string name )
		{
            object returnValue = null;

            switch (name.ToUpper())
            {    
            case  "SYSTEMKEY":
                returnValue = _systemInformationBaseData.SYSTEMKEY;
                break;
            default:
				returnValue = base.GetDataValue(name); 
                break;
            }
            return returnValue;
        }


        /// <summary>
        /// Gets the database schema information for this component
        /// </summary>
        /// <param name="oTable">An object containing the schema for this object
        /// in database-independent terms</param>
        /// <returns>A <see cref="Result">Result</see> value indicating success or failure</returns>
        public static new Result GetSchemaTable(out SchemaTable oTable)
        {
            return Welririx.Core.SystemInformationBase.GetSchemaTable(out oTable);
        }    
        
        /// <summary>
        /// Gets the database schema information for this component
        /// </summary>
        /// <param name="oTable">An object containing the schema for this object
        /// in database-independent terms</param>
        /// <returns>A <see cref="Result">Result</see> value indicating success or failure</returns>
        protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            oTable = null;
            return Welririx.Core.SystemInformationBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Sets the value of the property with the given name
        /// </summary>
        /// <param name="name">A string containing the name the SystemInformation property</param>
        /// <param name="value">An object value containing the new value of the property</param>
        /// <remarks>
        /// Possible names can be found in Data Class <see cref="Data.SystemInformation">SystemInformation</see>. If the name does not match
        /// one of the fields in the data object then the base SetValue method is called passing the name, which will lookup the
        /// custom fields in CustomFieldCollection and return accordingly.
        /// </remarks>
        public override Result SetDataValue(string name, object value)
        {
			Result r = Result.Success;

            switch (name.ToUpper())
            {
            case  "SYSTEMKEY":
                if (value is string)
                {
                    if ((string)value != _systemInformationBaseData.SYSTEMKEY)
                    {
                        _systemInformationBaseData.SetDirty("SYSTEMKEY");
                        IsValid = false;
                        IsLoaded = false;

                        _systemInformationBaseData.SYSTEMKEY = (string)value;
 
                        NotifyParent();

                        InternalOnPropertyChanged("SYSTEMKEY", _systemInformationBaseData.SYSTEMKEY);
                    }

                    if (IsEmptyValue(value))
                    {
                        _systemInformationBaseData.SetNull("SYSTEMKEY");
                    }
                    else
                    {
                        _systemInformationBaseData.SetNotNull("SYSTEMKEY");
                    }
                }
                else
                {
                    r = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue",new string[] {name, "System.String", System.Convert.ToString(value)}));
                }
                break;
            default:
				r = base.SetDataValue(name, value);
                break;
            }
            return r;
        }
 
      
 
        /// <summary>
        /// Gives properties their default values when called
        /// </summary>
        public override void  SetDefaultValues()
        {
            _systemInformationBaseData.ADDBY = NullDefault.StringDefault;
            _systemInformationBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _systemInformationBaseData.DESCRIPT = NullDefault.StringDefault;
            _systemInformationBaseData.EFFDATE = NullDefault.DateTimeDefault;
            _systemInformationBaseData.EXPDATE = NullDefault.DateTimeDefault;
            _systemInformationBaseData.MODBY = NullDefault.StringDefault;
            _systemInformationBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _systemInformationBaseData.SYSTEMKEY = NullDefault.StringDefault;
            _systemInformationBaseData.VALUE = NullDefault.StringDefault;

            base.SetDefaultValues();
        }

    } //end of root component class
}//end of namespace
