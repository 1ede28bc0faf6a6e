#pragma warning disable 1591

namespace Welririx.Core {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Schema Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public abstract class LanguageTranslationBase : Welririx.Core.Business.Component, ILanguageTranslationBase {
        
        /// <summary>
        /// Component Data Object containing all the data fields.
        /// </summary>
        private LanguageTranslationBaseData _languageTranslationBaseData = new LanguageTranslationBaseData();
        
        /// <summary>
        /// Generated from schema.
        /// </summary>
        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
        
        /// <summary>
        /// Guards the one-time creation of the schema table.
        /// </summary>
        private static object m_SchemaTableSync = new object();
        
        /// <summary>
        /// Constructor
        /// </summary>
        public LanguageTranslationBase() {
            m_sTableName = "LANGTRANS";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGTRANSKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "ENGTXT"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGUAGE"));
            
            this.SetDefaultValues();

        }
        
        /// <summary>
        /// Serialization constructor
        /// </summary>
        public LanguageTranslationBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            m_sTableName = "LANGTRANS";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGTRANSKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "ENGTXT"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGUAGE"));
            
            this.SetDefaultValues();

        }
        
        /// <summary>
        /// Internal reporting alias.
        /// From Database Column (Name, CommonID): (ENGTXT, EnglishText)
        /// </summary>
        public virtual string EnglishText {
            get {
                if (CanAutoLoad("ENGTXT")) {
                    LoadByKey();
                }
                
                return _languageTranslationBaseData.ENGTXT;
            }
            set {
                if (CanAutoLoad("ENGTXT")) {
                    LoadByKey();
                }
                
                bool updatePropertyChanged = false;
                if (_languageTranslationBaseData.ENGTXT != value) {
                    _languageTranslationBaseData.SetDirty("ENGTXT");
                    updatePropertyChanged = true;
                    
                    IsValid = false;
                    
                    if (IsEmptyValue(value)) {
                        this.TranslationKey = Welririx.Core.Business.NullDefault.IntDefault;
                    }
                
                    
                }
                
                if (IsEmptyValue(value)) {
                    _languageTranslationBaseData.SetNull("ENGTXT");
                    _languageTranslationBaseData.ENGTXT = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    _languageTranslationBaseData.SetNotNull("ENGTXT");
                    _languageTranslationBaseData.ENGTXT = value;
                }
                
                if (updatePropertyChanged) {
                    this.InternalOnPropertyChanged("ENGTXT", _languageTranslationBaseData.ENGTXT);
                }
            }
        }
        
        /// <summary>
        /// Full qualified type for the correspondence.
        /// From Database Column (Name, CommonID): (TYPE, FullQualType)
        /// </summary>
        public virtual string FullQualType {
            get {
                if (CanAutoLoad("TYPE")) {
                    LoadByKey();
                }
                
                return _languageTranslationBaseData.TYPE;
            }
            set {
                if (CanAutoLoad("TYPE")) {
                    LoadByKey();
                }
                
                bool updatePropertyChanged = false;
                if (_languageTranslationBaseData.TYPE != value) {
                    _languageTranslationBaseData.SetDirty("TYPE");
                    updatePropertyChanged = true;
                    
                
                    
                }
                
                if (IsEmptyValue(value)) {
                    _languageTranslationBaseData.SetNull("TYPE");
                    _languageTranslationBaseData.TYPE = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    _languageTranslationBaseData.SetNotNull("TYPE");
                    _languageTranslationBaseData.TYPE = value;
                }
                
                if (updatePropertyChanged) {
                    this.InternalOnPropertyChanged("TYPE", _languageTranslationBaseData.TYPE);
                }
            }
        }
        
        /// <summary>
        /// The Domain tag for a valid language
        /// From Database Column (Name, CommonID): (LANGUAGE, Language)
        /// </summary>
        public virtual CorrespondenceLanguage Language {
            get {
                if (CanAutoLoad("LANGUAGE")) {
                    LoadByKey();
                }
                
                return (CorrespondenceLanguage)_languageTranslationBaseData.LANGUAGE;
            }
            set {
                bool updatePropertyChanged = false;
                if (CanAutoLoad("LANGUAGE")) {
                    LoadByKey();
                }
                
                if (_languageTranslationBaseData.LANGUAGE != ((int)(value))) {
                    _languageTranslationBaseData.SetDirty("LANGUAGE");
                    updatePropertyChanged = true;
                    
                    IsValid = false;
                    
                    if (IsEmptyValue(value)) {
                        this.TranslationKey = Welririx.Core.Business.NullDefault.IntDefault;
                    }
                
                    
                }
                
                if (value == CorrespondenceLanguage.None) {
                    _languageTranslationBaseData.SetNull("LANGUAGE");
                    _languageTranslationBaseData.LANGUAGE = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else {
                    _languageTranslationBaseData.SetNotNull("LANGUAGE");
                    _languageTranslationBaseData.LANGUAGE = ((int)(value));
                }
                
                if (updatePropertyChanged) {
                    this.InternalOnPropertyChanged("LANGUAGE", _languageTranslationBaseData.LANGUAGE);
                }
            }
        }
        
        /// <summary>
        /// The translated text
        /// From Database Column (Name, CommonID): (TRANSTXT, TranslatedText)
        /// </summary>
        public virtual string TranslatedText {
            get {
                if (CanAutoLoad("TRANSTXT")) {
                    LoadByKey();
                }
                
                return _languageTranslationBaseData.TRANSTXT;
            }
            set {
                if (CanAutoLoad("TRANSTXT")) {
                    LoadByKey();
                }
                
                bool updatePropertyChanged = false;
                if (_languageTranslationBaseData.TRANSTXT != value) {
                    _languageTranslationBaseData.SetDirty("TRANSTXT");
                    updatePropertyChanged = true;
                    
                
                    
                }
                
                if (IsEmptyValue(value)) {
                    _languageTranslationBaseData.SetNull("TRANSTXT");
                    _languageTranslationBaseData.TRANSTXT = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    _languageTranslationBaseData.SetNotNull("TRANSTXT");
                    _languageTranslationBaseData.TRANSTXT = value;
                }
                
                if (updatePropertyChanged) {
                    this.InternalOnPropertyChanged("TRANSTXT", _languageTranslationBaseData.TRANSTXT);
                }
            }
        }
        
        /// <summary>
        /// The unique translation key
        /// From Database Column (Name, CommonID): (LANGTRANSKEY, TranslationKey)
        /// </summary>
        public virtual int TranslationKey {
            get {
                return _languageTranslationBaseData.LANGTRANSKEY;
            }
            set {
                bool callNotifyParent = false;
                bool updatePropertyChanged = false;
                if (_languageTranslationBaseData.LANGTRANSKEY != value) {
                    _languageTranslationBaseData.SetDirty("LANGTRANSKEY");
                    updatePropertyChanged = true;
                    
                    IsValid = false;
                    
                    IsLoaded = false;
                
                    callNotifyParent = true;
                    
                }
                
                if (IsEmptyValue(value)) {
                    _languageTranslationBaseData.SetNull("LANGTRANSKEY");
                    _languageTranslationBaseData.LANGTRANSKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else {
                    _languageTranslationBaseData.SetNotNull("LANGTRANSKEY");
                    _languageTranslationBaseData.LANGTRANSKEY = value;
                }
                
                if (callNotifyParent) {
                    this.NotifyParent();
                
                }
                
                if (updatePropertyChanged) {
                    this.InternalOnPropertyChanged("LANGTRANSKEY", _languageTranslationBaseData.LANGTRANSKEY);
                }
            }
        }
        
        /// <summary>
        /// The framework license design.
        /// </summary>
        public override string SystemLicense {
            get {
                
                return "";
            }
        }
        
        /// <summary>
        /// User interfaces can bind directly to this object to interact with the data object.
        /// </summary>
        [Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.Framework)]
        public override Welririx.Core.Business.IComponentData UnderlyingDataStore {
            get {
                return _languageTranslationBaseData;
            }
        }
        
        /// <summary>
        /// Provides a way to check that all required fields have been set.  It is a combination of the CheckRequired of
        /// Component plus any fields that are specific to this component.  Components can override this function to enhance
        /// the functionality but should always call MyBase.CheckAllRequired() to get the all schema defined required behaviour.
        /// </summary>
        protected override Result CheckAllRequired() {
            Result oDBResult = Result.Success;
            
            oDBResult = base.CheckAllRequired();
            
            return oDBResult;
        }
        
        /// <summary>
        /// Provides a way to verify that all Child Collection components have a matching row in the database.
        /// This function is used when an Insert or Update is being processed.
        /// </summary>
        protected override Result CheckChildrenInDatabase() {
            Result oDBResult = Result.Success;
            
            oDBResult = base.CheckChildrenInDatabase();
            
            return oDBResult;
        }
        
        /// <summary>
        /// Retrieves the value from the data source for a specific field.
        /// </summary>
        /// <param name="name">Name of the field, not case sensitive</param>
        /// <returns>The value of the named field.</returns>
        public override object GetDataValue(string name) {
            object value = null;
            switch (name.ToUpper()) {
                case "ADDBY":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.ADDDTTM;
                    break;
                case "ENGTXT":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.ENGTXT;
                    break;
                case "LANGTRANSKEY":
                    value = _languageTranslationBaseData.LANGTRANSKEY;
                    break;
                case "LANGUAGE":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.LANGUAGE;
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.MODDTTM;
                    break;
                case "TRANSTXT":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.TRANSTXT;
                    break;
                case "TYPE":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    value = _languageTranslationBaseData.TYPE;
                    break;
                default:
                    value = base.GetDataValue(name);
                    break;
            }
            return value;
        }
        
        /// <summary>
        /// Definition of Primary and Foreign Key constraints.
        /// </summary>
        /// <returns>A Result object that can be inspected for success.</returns>
        public static Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships) {
            Result oDBResult = Result.Success;
            return oDBResult;
        }
        
        /// <summary>
        /// Generated from schema.
        /// </summary>
        public static Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable) {
            Result oDBResult = Result.Success;
            if ((m_SchemaTable == null)) {
                lock (m_SchemaTableSync) {
                    if ((m_SchemaTable == null)) {
                        oTable = new Welririx.Core.Data.SchemaTable();
                        oTable.Name = "LANGTRANS";
                        oTable.Owner = "Core";
                        oTable.CommonID = "LanguageTranslation";
                        oTable.ProductFamily = "Core";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.LanguageTranslation";
                        oTable.TableType = Welririx.Core.Data.TableType.Genesis;
                        
                        Welririx.Core.Data.SchemaColumn _ADDBY = new Welririx.Core.Data.SchemaColumn();
                        _ADDBY.Name = "ADDBY";
                        _ADDBY.CommonID = "AddedBy";
                        _ADDBY.DataType = "V";
                        _ADDBY.ParentObject = oTable;
                        _ADDBY.Length = 30;
                        _ADDBY.UseSearchOrder = 0;
                        _ADDBY.ShowSearchOrder = 0;
                        _ADDBY.DefaultValue = "";
                        _ADDBY.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("ADDBY", _ADDBY);
                        Welririx.Core.Data.SchemaColumn _ADDDTTM = new Welririx.Core.Data.SchemaColumn();
                        _ADDDTTM.Name = "ADDDTTM";
                        _ADDDTTM.CommonID = "AddedDateTime";
                        _ADDDTTM.DataType = "T";
                        _ADDDTTM.ParentObject = oTable;
                        _ADDDTTM.Length = 0;
                        _ADDDTTM.UseSearchOrder = 0;
                        _ADDDTTM.ShowSearchOrder = 0;
                        _ADDDTTM.DefaultValue = "GETDATE()";
                        _ADDDTTM.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("ADDDTTM", _ADDDTTM);
                        Welririx.Core.Data.SchemaColumn _ENGTXT = new Welririx.Core.Data.SchemaColumn();
                        _ENGTXT.Name = "ENGTXT";
                        _ENGTXT.CommonID = "EnglishText";
                        _ENGTXT.DataType = "V";
                        _ENGTXT.ParentObject = oTable;
                        _ENGTXT.Length = 900;
                        _ENGTXT.UseSearchOrder = 0;
                        _ENGTXT.ShowSearchOrder = 0;
                        _ENGTXT.DefaultValue = "";
                        _ENGTXT.HasCheckConstraint = false;
                        _ENGTXT.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("EnglishText");
                        
                        oTable.Columns.Add("ENGTXT", _ENGTXT);
                        Welririx.Core.Data.SchemaColumn _TYPE = new Welririx.Core.Data.SchemaColumn();
                        _TYPE.Name = "TYPE";
                        _TYPE.CommonID = "FullQualType";
                        _TYPE.DataType = "V";
                        _TYPE.ParentObject = oTable;
                        _TYPE.Length = 100;
                        _TYPE.UseSearchOrder = 0;
                        _TYPE.ShowSearchOrder = 0;
                        _TYPE.DefaultValue = "";
                        _TYPE.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("TYPE", _TYPE);
                        Welririx.Core.Data.SchemaColumn _LANGUAGE = new Welririx.Core.Data.SchemaColumn();
                        _LANGUAGE.Name = "LANGUAGE";
                        _LANGUAGE.CommonID = "Language";
                        _LANGUAGE.DataType = "I";
                        _LANGUAGE.ParentObject = oTable;
                        _LANGUAGE.Length = 0;
                        _LANGUAGE.UseSearchOrder = 0;
                        _LANGUAGE.ShowSearchOrder = 0;
                        _LANGUAGE.DefaultValue = "";
                        _LANGUAGE.HasCheckConstraint = true;
                        _LANGUAGE.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("Language");
                        
                        oTable.Columns.Add("LANGUAGE", _LANGUAGE);
                        Welririx.Core.Data.SchemaColumn _MODBY = new Welririx.Core.Data.SchemaColumn();
                        _MODBY.Name = "MODBY";
                        _MODBY.CommonID = "LastModifiedBy";
                        _MODBY.DataType = "V";
                        _MODBY.ParentObject = oTable;
                        _MODBY.Length = 30;
                        _MODBY.UseSearchOrder = 0;
                        _MODBY.ShowSearchOrder = 0;
                        _MODBY.DefaultValue = "";
                        _MODBY.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("MODBY", _MODBY);
                        Welririx.Core.Data.SchemaColumn _MODDTTM = new Welririx.Core.Data.SchemaColumn();
                        _MODDTTM.Name = "MODDTTM";
                        _MODDTTM.CommonID = "LastModifiedDateTime";
                        _MODDTTM.DataType = "T";
                        _MODDTTM.ParentObject = oTable;
                        _MODDTTM.Length = 0;
                        _MODDTTM.UseSearchOrder = 0;
                        _MODDTTM.ShowSearchOrder = 0;
                        _MODDTTM.DefaultValue = "";
                        _MODDTTM.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("MODDTTM", _MODDTTM);
                        Welririx.Core.Data.SchemaColumn _TRANSTXT = new Welririx.Core.Data.SchemaColumn();
                        _TRANSTXT.Name = "TRANSTXT";
                        _TRANSTXT.CommonID = "TranslatedText";
                        _TRANSTXT.DataType = "N";
                        _TRANSTXT.ParentObject = oTable;
                        _TRANSTXT.Length = 0;
                        _TRANSTXT.UseSearchOrder = 0;
                        _TRANSTXT.ShowSearchOrder = 0;
                        _TRANSTXT.DefaultValue = "";
                        _TRANSTXT.HasCheckConstraint = false;
                        
                        oTable.Columns.Add("TRANSTXT", _TRANSTXT);
                        Welririx.Core.Data.SchemaColumn _LANGTRANSKEY = new Welririx.Core.Data.SchemaColumn();
                        _LANGTRANSKEY.Name = "LANGTRANSKEY";
                        _LANGTRANSKEY.CommonID = "TranslationKey";
                        _LANGTRANSKEY.DataType = "I";
                        _LANGTRANSKEY.ParentObject = oTable;
                        _LANGTRANSKEY.Length = 0;
                        _LANGTRANSKEY.UseSearchOrder = 0;
                        _LANGTRANSKEY.ShowSearchOrder = 0;
                        _LANGTRANSKEY.DefaultValue = "";
                        _LANGTRANSKEY.HasCheckConstraint = false;
                        _LANGTRANSKEY.Key = "PRIMARY";
                        _LANGTRANSKEY.RefTable = "ZEQ_LANGTRANS";

                        oTable.PrimaryKeyColl.Add("LANGTRANSKEY");
                        
                        oTable.Columns.Add("LANGTRANSKEY", _LANGTRANSKEY);
                        m_SchemaTable = oTable;
                    }
                }
            }
            
            oTable = m_SchemaTable;
            
            return oDBResult;
        }
        
        /// <summary>
        /// Retrieves the table name which appears in the database for the given FKCommonID
        /// </summary>
        /// <param name="sFKCommonID">a valid common ID.</param>
        /// <returns>The table name or null if not found</returns>
        public static string GetTableNameOfChildCollection(string sFKCommonID) {
            return null;
        }
        
        /// <summary>
        /// Generated from schema.
        /// </summary>
        protected override Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable) {
            Result oDBResult = Result.Success;
            oTable = null;
            
            oDBResult = LanguageTranslationBase.GetSchemaTable(out oTable);
            
            if (oDBResult.IsSuccess) {
                oDBResult = this.AppendParentClassColumnsToSchema(ref oTable);
            }
            
            return oDBResult;
        }
        
        /// <summary>
        /// Sets the value from the data source for a specific field.
        /// </summary>
        /// <param name="name">Name of the field, not case sensitive</param>
        /// <param name="value">The object value to set the value to</param>
        public override Result SetDataValue(string name, object value) {
            Result oDBResult = Result.Success;
            switch (name.ToUpper()) {
                case "ADDBY":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is string)) {
                        if (((string)(value)) != _languageTranslationBaseData.ADDBY) {
                            _languageTranslationBaseData.SetDirty("ADDBY");
                            _languageTranslationBaseData.ADDBY = ((string)(value));
                            this.InternalOnPropertyChanged("ADDBY", _languageTranslationBaseData.ADDBY);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("ADDBY");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("ADDBY");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.String", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "ADDDTTM":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is System.DateTime)) {
                        if (((System.DateTime)(value)) != _languageTranslationBaseData.ADDDTTM) {
                            _languageTranslationBaseData.SetDirty("ADDDTTM");
                            _languageTranslationBaseData.ADDDTTM = ((System.DateTime)(value));
                            this.InternalOnPropertyChanged("ADDDTTM", _languageTranslationBaseData.ADDDTTM);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("ADDDTTM");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("ADDDTTM");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.DateTime", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "ENGTXT":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is string)) {
                        if (((string)(value)) != _languageTranslationBaseData.ENGTXT) {
                            _languageTranslationBaseData.SetDirty("ENGTXT");
                            
                            IsValid = false;
                            
                            _languageTranslationBaseData.ENGTXT = ((string)(value));
                            this.InternalOnPropertyChanged("ENGTXT", _languageTranslationBaseData.ENGTXT);

                            if (IsEmptyValue(value)) {
                                this.SetDataValue("LANGTRANSKEY", Welririx.Core.Business.NullDefault.IntDefault);
                            }

                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("ENGTXT");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("ENGTXT");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.String", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "LANGTRANSKEY":
                    if ((value is int)) {
                        if (((int)(value)) != _languageTranslationBaseData.LANGTRANSKEY) {
                            _languageTranslationBaseData.SetDirty("LANGTRANSKEY");
                            
                            IsValid = false;
                            
                            IsLoaded = false;
                            
                            _languageTranslationBaseData.LANGTRANSKEY = ((int)(value));
                            this.NotifyParent();
                            this.InternalOnPropertyChanged("LANGTRANSKEY", _languageTranslationBaseData.LANGTRANSKEY);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("LANGTRANSKEY");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("LANGTRANSKEY");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.Int32", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "LANGUAGE":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is CorrespondenceLanguage)) {
                        this.SetProperty("Language", value);
                    }
                    else {
                        if ((value is int)) {
                        if (((int)(value)) != _languageTranslationBaseData.LANGUAGE) {
                            _languageTranslationBaseData.SetDirty("LANGUAGE");
                            
                            IsValid = false;
                            
                            _languageTranslationBaseData.LANGUAGE = ((int)(value));
                            this.InternalOnPropertyChanged("LANGUAGE", _languageTranslationBaseData.LANGUAGE);

                            if (IsEmptyValue(value)) {
                                this.SetDataValue("LANGTRANSKEY", Welririx.Core.Business.NullDefault.IntDefault);
                            }

                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("LANGUAGE");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("LANGUAGE");
                        }
                        }
                        else {
                            oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.Int32", 
                                            System.Convert.ToString(value)}));
                        }
                    }
                    break;
                case "MODBY":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is string)) {
                        if (((string)(value)) != _languageTranslationBaseData.MODBY) {
                            _languageTranslationBaseData.SetDirty("MODBY");
                            _languageTranslationBaseData.MODBY = ((string)(value));
                            this.InternalOnPropertyChanged("MODBY", _languageTranslationBaseData.MODBY);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("MODBY");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("MODBY");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.String", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "MODDTTM":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is System.DateTime)) {
                        if (((System.DateTime)(value)) != _languageTranslationBaseData.MODDTTM) {
                            _languageTranslationBaseData.SetDirty("MODDTTM");
                            _languageTranslationBaseData.MODDTTM = ((System.DateTime)(value));
                            this.InternalOnPropertyChanged("MODDTTM", _languageTranslationBaseData.MODDTTM);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("MODDTTM");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("MODDTTM");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.DateTime", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "TRANSTXT":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is string)) {
                        if (((string)(value)) != _languageTranslationBaseData.TRANSTXT) {
                            _languageTranslationBaseData.SetDirty("TRANSTXT");
                            _languageTranslationBaseData.TRANSTXT = ((string)(value));
                            this.InternalOnPropertyChanged("TRANSTXT", _languageTranslationBaseData.TRANSTXT);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("TRANSTXT");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("TRANSTXT");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.String", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                case "TYPE":
                    if (CanAutoLoad(name)) {
                        LoadByKey();
                    }
                    
                    if ((value is string)) {
                        if (((string)(value)) != _languageTranslationBaseData.TYPE) {
                            _languageTranslationBaseData.SetDirty("TYPE");
                            _languageTranslationBaseData.TYPE = ((string)(value));
                            this.InternalOnPropertyChanged("TYPE", _languageTranslationBaseData.TYPE);
                        }
                        
                        if (IsEmptyValue(value)) {
                            _languageTranslationBaseData.SetNull("TYPE");
                        }
                        else {
                            _languageTranslationBaseData.SetNotNull("TYPE");
                        }
                    }
                    else {
                        oDBResult = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Fail, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                        name, 
                                        "System.String", 
                                        System.Convert.ToString(value)}));
                    }
                    break;
                default:
                    oDBResult = base.SetDataValue(name, value);
                    break;
            }
            return oDBResult;
        }
        
        /// <summary>
        /// Sets the Initialised Data Object to their default values contained within the database schema.
        /// </summary>
        public override void SetDefaultValues() {
            _languageTranslationBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
            _languageTranslationBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _languageTranslationBaseData.ENGTXT = Welririx.Core.Business.NullDefault.StringDefault;
            _languageTranslationBaseData.LANGTRANSKEY = Welririx.Core.Business.NullDefault.IntDefault;
            _languageTranslationBaseData.LANGUAGE = Welririx.Core.Business.NullDefault.IntDefault;
            _languageTranslationBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
            _languageTranslationBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            _languageTranslationBaseData.TRANSTXT = Welririx.Core.Business.NullDefault.StringDefault;
            _languageTranslationBaseData.TYPE = Welririx.Core.Business.NullDefault.StringDefault;
            base.SetDefaultValues();
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Schema Component Generator Rev 8.4.0.0", "8.4.0.0")]
        public class LanguageTranslationBaseData : Welririx.Core.Business.ComponentData<LanguageTranslationBaseData> {
            
            public string ADDBY;
            
            /// <value>The Default Value is Current Date/Time (32)
            /// </value>
            public System.DateTime ADDDTTM;
            
            public string ENGTXT;
            
            public int LANGTRANSKEY;
            
            public int LANGUAGE;
            
            public string MODBY;
            
            public System.DateTime MODDTTM;
            
            public string TRANSTXT;
            
            public string TYPE;
            
            public LanguageTranslationBaseData() : 
                    base(9) {
            }
            
            /// <summary>
            /// Retrieves the column offset for a given column name.
            /// </summary>
            public override int GetColumnIndex(string name) {
                int offset = -1;
                switch (name.ToUpper()) {
                    case "ADDBY":
                        offset = 0;
                        break;
                    case "ADDDTTM":
                        offset = 1;
                        break;
                    case "ENGTXT":
                        offset = 2;
                        break;
                    case "LANGTRANSKEY":
                        offset = 3;
                        break;
                    case "LANGUAGE":
                        offset = 4;
                        break;
                    case "MODBY":
                        offset = 5;
                        break;
                    case "MODDTTM":
                        offset = 6;
                        break;
                    case "TRANSTXT":
                        offset = 7;
                        break;
                    case "TYPE":
                        offset = 8;
                        break;
                }
                return offset;
            }
            
            /// <summary>
            /// Copy one containers contents to another.
            /// </summary>
            protected override void Copy(LanguageTranslationBaseData from, LanguageTranslationBaseData to) {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.ENGTXT = from.ENGTXT;
                to.LANGTRANSKEY = from.LANGTRANSKEY;
                to.LANGUAGE = from.LANGUAGE;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
                to.TRANSTXT = from.TRANSTXT;
                to.TYPE = from.TYPE;
            }
        }
    }
}
#pragma warning restore 1591
