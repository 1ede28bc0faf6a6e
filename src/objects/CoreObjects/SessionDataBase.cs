namespace Welririx.Core {
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Attributes;
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Sample Code Generator Rev 8.4.0.0", "8.4.0.0")]
    public abstract class SessionDataBase : Welririx.Core.Business.Component, Welririx.Core.ISessionDataBase {
        
        public SessionDataBase() {
            this.m_sTableName = "SESSIONDATA";
            this.KeyColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SESSIONDATAKEY"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "APPLETID"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "DATAKEY"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SESSIONID"));
            this.SetDefaultValues();
        }
        
        public SessionDataBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.m_sTableName = "SESSIONDATA";
            this.KeyColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SESSIONDATAKEY"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "APPLETID"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "DATAKEY"));
            this.IDColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SESSIONID"));
            this.SetDefaultValues();
        }

        private SessionDataBaseData _sessionDataBaseData = new SessionDataBaseData();

        #region Public properties
        
        public virtual string AppletId {
            get {
                if (this.CanAutoLoad("APPLETID")) {
                    this.LoadByKey();
                }
                return this._sessionDataBaseData.APPLETID;
            }
            set {
                if (this.CanAutoLoad("APPLETID")) {
                    this.LoadByKey();
                }
                bool bOnChange = false;
                if ((this._sessionDataBaseData.APPLETID != value)) {
                    this._sessionDataBaseData.SetDirty("APPLETID");
                    bOnChange = true;
                    this.IsValid = false;
                    if (Component.IsEmptyValue(value)) {
                        this.SessionDataKey = Welririx.Core.Business.NullDefault.IntDefault;
                    }
                }
                if(Component.IsEmptyValue(value)) {
                    this._sessionDataBaseData.SetNull("APPLETID");
                    this._sessionDataBaseData.APPLETID = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    this._sessionDataBaseData.SetNotNull("APPLETID");
                    this._sessionDataBaseData.APPLETID = value;
                }
                if (bOnChange) {
                    this.InternalOnPropertyChanged("APPLETID", this._sessionDataBaseData.APPLETID);
                }
            }
        }
        
        public virtual string DataKey {
            get {
                if (this.CanAutoLoad("DATAKEY")) {
                    this.LoadByKey();
                }
                return this._sessionDataBaseData.DATAKEY;
            }
            set {
                if (this.CanAutoLoad("DATAKEY")) {
                    this.LoadByKey();
                }
                bool bOnChange = false;
                if ((this._sessionDataBaseData.DATAKEY != value)) {
                    this._sessionDataBaseData.SetDirty("DATAKEY");
                    bOnChange = true;
                    this.IsValid = false;
                    if (Component.IsEmptyValue(value)) {
                        this.SessionDataKey = Welririx.Core.Business.NullDefault.IntDefault;
                    }
                }
                if(Component.IsEmptyValue(value)) {
                    this._sessionDataBaseData.SetNull("DATAKEY");
                    this._sessionDataBaseData.DATAKEY = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    this._sessionDataBaseData.SetNotNull("DATAKEY");
                    this._sessionDataBaseData.DATAKEY = value;
                }
                if (bOnChange) {
                    this.InternalOnPropertyChanged("DATAKEY", this._sessionDataBaseData.DATAKEY);
                }
            }
        }
        
        public virtual string SerializedData {
            get {
                if (this.CanAutoLoad("VALUE")) {
                    this.LoadByKey();
                }
                return this._sessionDataBaseData.VALUE;
            }
            set {
                if (this.CanAutoLoad("VALUE")) {
                    this.LoadByKey();
                }
                bool bOnChange = false;
                if ((this._sessionDataBaseData.VALUE != value)) {
                    this._sessionDataBaseData.SetDirty("VALUE");
                    bOnChange = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._sessionDataBaseData.SetNull("VALUE");
                    this._sessionDataBaseData.VALUE = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    this._sessionDataBaseData.SetNotNull("VALUE");
                    this._sessionDataBaseData.VALUE = value;
                }
                if (bOnChange) {
                    this.InternalOnPropertyChanged("VALUE", this._sessionDataBaseData.VALUE);
                }
            }
        }
        
        public virtual int SessionDataKey {
            get {
                return this._sessionDataBaseData.SESSIONDATAKEY;
            }
            set {
                bool bOnChangeParent = false;
                bool bOnChange = false;
                if ((this._sessionDataBaseData.SESSIONDATAKEY != value)) {
                    this._sessionDataBaseData.SetDirty("SESSIONDATAKEY");
                    bOnChange = true;
                    this.IsValid = false;
                    this.IsLoaded = false;
                    bOnChangeParent = true;
                }
                if(Component.IsEmptyValue(value)) {
                    this._sessionDataBaseData.SetNull("SESSIONDATAKEY");
                    this._sessionDataBaseData.SESSIONDATAKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else {
                    this._sessionDataBaseData.SetNotNull("SESSIONDATAKEY");
                    this._sessionDataBaseData.SESSIONDATAKEY = value;
                }
                if (bOnChangeParent) {
                    this.NotifyParent();
                }
                if (bOnChange) {
                    this.InternalOnPropertyChanged("SESSIONDATAKEY", this._sessionDataBaseData.SESSIONDATAKEY);
                }
            }
        }
        
        public virtual string SessionId {
            get {
                if (this.CanAutoLoad("SESSIONID")) {
                    this.LoadByKey();
                }
                return this._sessionDataBaseData.SESSIONID;
            }
            set {
                if (this.CanAutoLoad("SESSIONID")) {
                    this.LoadByKey();
                }
                bool bOnChange = false;
                if ((this._sessionDataBaseData.SESSIONID != value)) {
                    this._sessionDataBaseData.SetDirty("SESSIONID");
                    bOnChange = true;
                    this.IsValid = false;
                    if (Component.IsEmptyValue(value)) {
                        this.SessionDataKey = Welririx.Core.Business.NullDefault.IntDefault;
                    }
                }
                if(Component.IsEmptyValue(value)) {
                    this._sessionDataBaseData.SetNull("SESSIONID");
                    this._sessionDataBaseData.SESSIONID = Welririx.Core.Business.NullDefault.StringDefault;
                }
                else {
                    this._sessionDataBaseData.SetNotNull("SESSIONID");
                    this._sessionDataBaseData.SESSIONID = value;
                }
                if (bOnChange) {
                    this.InternalOnPropertyChanged("SESSIONID", this._sessionDataBaseData.SESSIONID);
                }
            }
        }
        
        public override string SystemLicense {
            get {
                return "";
            }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.Generated)]
        public override Welririx.Core.Business.IComponentData UnderlyingDataStore {
            get {
                return this._sessionDataBaseData;
            }
        }
        #endregion

        #region Methods

        protected override Result CheckAllRequired() {
            Result result = Result.Success;
            result = base.CheckAllRequired();
            if(this.IsNull("DATAKEY")) {
                result = result.Add(new Result(1410626409, ResultSeverity.Error, base.LoadLocalString("Component_ErrorRequired", new string[] {
                                        "DataKey", 
                                        "SessionData"})));
            }
            if(this.IsNull("SESSIONID")) {
                result = result.Add(new Result(1410626408, ResultSeverity.Error, base.LoadLocalString("Component_ErrorRequired", new string[] {
                                        "SessionId", 
                                        "SessionData"})));
            }
            return result;
        }
        
        protected override Result CheckChildrenInDatabase() {
            Result result = Result.Success;
            result = base.CheckChildrenInDatabase();
            return result;
        }

        public override object GetDataValue(string name) {
            object res = null;
            switch (name.ToUpper()) {
                case "ADDBY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.ADDDTTM;
                    break;
                case "APPLETID":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.APPLETID;
                    break;
                case "DATAKEY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.DATAKEY;
                    break;
                case "MODBY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.MODDTTM;
                    break;
                case "SESSIONDATAKEY":
                    res = this._sessionDataBaseData.SESSIONDATAKEY;
                    break;
                case "SESSIONID":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.SESSIONID;
                    break;
                case "VALUE":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    res = this._sessionDataBaseData.VALUE;
                    break;
                default:
                    res = base.GetDataValue(name);
                    break;
            }
            return res;
        }
        public static Result GetFKRelationships(ref RelationPool oFKRelationships) {
            Result result = Result.Success;
            return result;
        }
        
        public static Result GetSchemaTable(out SchemaTable oTable) {
            Result result = Result.Success;

            if (m_SchemaTable == null) {
                lock (m_SchemaTableSync) {
                    if (m_SchemaTable == null) {
                        oTable = new SchemaTable();
                        oTable.Name = "SESSIONDATA";
                        oTable.Owner = "Core";
                        oTable.CommonID = @"SessionData";
                        oTable.ProductFamily = "Core";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.SessionData";
                        oTable.TableType = Welririx.Core.Data.TableType.Ordinary;

                        // ADDBY
                        Welririx.Core.Data.SchemaColumn col_ADDBY = new Welririx.Core.Data.SchemaColumn();
                        col_ADDBY.Name = "ADDBY";
                        col_ADDBY.CommonID = "AddedBy";
                        col_ADDBY.DataType = "V";
                        col_ADDBY.ParentObject = oTable;
                        col_ADDBY.Length = 30;
                        col_ADDBY.UseSearchOrder = 0;
                        col_ADDBY.ShowSearchOrder = 0;
                        col_ADDBY.DefaultValue = "";
                        col_ADDBY.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDBY", col_ADDBY);

                        // ADDDTTM
                        Welririx.Core.Data.SchemaColumn col_ADDDTTM = new Welririx.Core.Data.SchemaColumn();
                        col_ADDDTTM.Name = "ADDDTTM";
                        col_ADDDTTM.CommonID = "AddedDateTime";
                        col_ADDDTTM.DataType = "T";
                        col_ADDDTTM.ParentObject = oTable;
                        col_ADDDTTM.Length = 0;
                        col_ADDDTTM.UseSearchOrder = 0;
                        col_ADDDTTM.ShowSearchOrder = 0;
                        col_ADDDTTM.DefaultValue = "GETDATE()";
                        col_ADDDTTM.HasCheckConstraint = false;
                        oTable.Columns.Add("ADDDTTM", col_ADDDTTM);

                        // APPLETID
                        Welririx.Core.Data.SchemaColumn col_APPLETID = new Welririx.Core.Data.SchemaColumn();
                        col_APPLETID.Name = "APPLETID";
                        col_APPLETID.CommonID = "AppletId";
                        col_APPLETID.DataType = "V";
                        col_APPLETID.ParentObject = oTable;
                        col_APPLETID.Length = 80;
                        col_APPLETID.UseSearchOrder = 0;
                        col_APPLETID.ShowSearchOrder = 0;
                        col_APPLETID.DefaultValue = "";
                        col_APPLETID.HasCheckConstraint = false;
                        col_APPLETID.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("AppletId");
                        oTable.Columns.Add("APPLETID", col_APPLETID);

                        // DATAKEY
                        Welririx.Core.Data.SchemaColumn col_DATAKEY = new Welririx.Core.Data.SchemaColumn();
                        col_DATAKEY.Name = "DATAKEY";
                        col_DATAKEY.CommonID = "DataKey";
                        col_DATAKEY.DataType = "V";
                        col_DATAKEY.ParentObject = oTable;
                        col_DATAKEY.Length = 50;
                        col_DATAKEY.UseSearchOrder = 0;
                        col_DATAKEY.ShowSearchOrder = 0;
                        col_DATAKEY.DefaultValue = "";
                        col_DATAKEY.HasCheckConstraint = false;
                        col_DATAKEY.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("DataKey");
                        oTable.Columns.Add("DATAKEY", col_DATAKEY);

                        // MODBY
                        Welririx.Core.Data.SchemaColumn col_MODBY = new Welririx.Core.Data.SchemaColumn();
                        col_MODBY.Name = "MODBY";
                        col_MODBY.CommonID = "LastModifiedBy";
                        col_MODBY.DataType = "V";
                        col_MODBY.ParentObject = oTable;
                        col_MODBY.Length = 30;
                        col_MODBY.UseSearchOrder = 0;
                        col_MODBY.ShowSearchOrder = 0;
                        col_MODBY.DefaultValue = "";
                        col_MODBY.HasCheckConstraint = false;
                        oTable.Columns.Add("MODBY", col_MODBY);

                        // MODDTTM
                        Welririx.Core.Data.SchemaColumn col_MODDTTM = new Welririx.Core.Data.SchemaColumn();
                        col_MODDTTM.Name = "MODDTTM";
                        col_MODDTTM.CommonID = "LastModifiedDateTime";
                        col_MODDTTM.DataType = "T";
                        col_MODDTTM.ParentObject = oTable;
                        col_MODDTTM.Length = 0;
                        col_MODDTTM.UseSearchOrder = 0;
                        col_MODDTTM.ShowSearchOrder = 0;
                        col_MODDTTM.DefaultValue = "";
                        col_MODDTTM.HasCheckConstraint = false;
                        oTable.Columns.Add("MODDTTM", col_MODDTTM);

                        // VALUE
                        Welririx.Core.Data.SchemaColumn col_VALUE = new Welririx.Core.Data.SchemaColumn();
                        col_VALUE.Name = "VALUE";
                        col_VALUE.CommonID = "SerializedData";
                        col_VALUE.DataType = "N";
                        col_VALUE.ParentObject = oTable;
                        col_VALUE.Length = 0;
                        col_VALUE.UseSearchOrder = 0;
                        col_VALUE.ShowSearchOrder = 0;
                        col_VALUE.DefaultValue = "";
                        col_VALUE.HasCheckConstraint = false;
                        oTable.Columns.Add("VALUE", col_VALUE);

                        // SESSIONDATAKEY
                        Welririx.Core.Data.SchemaColumn col_SESSIONDATAKEY = new Welririx.Core.Data.SchemaColumn();
                        col_SESSIONDATAKEY.Name = "SESSIONDATAKEY";
                        col_SESSIONDATAKEY.CommonID = "SessionDataKey";
                        col_SESSIONDATAKEY.DataType = "I";
                        col_SESSIONDATAKEY.ParentObject = oTable;
                        col_SESSIONDATAKEY.Length = 0;
                        col_SESSIONDATAKEY.UseSearchOrder = 0;
                        col_SESSIONDATAKEY.ShowSearchOrder = 0;
                        col_SESSIONDATAKEY.DefaultValue = "";
                        col_SESSIONDATAKEY.HasCheckConstraint = false;
                        col_SESSIONDATAKEY.Key = "PRIMARY";
                        col_SESSIONDATAKEY.RefTable = "ZEQ_SESSIONDATA";
                        oTable.PrimaryKeyColl.Add("SESSIONDATAKEY");
                        oTable.Columns.Add("SESSIONDATAKEY", col_SESSIONDATAKEY);

                        // SESSIONID
                        Welririx.Core.Data.SchemaColumn col_SESSIONID = new Welririx.Core.Data.SchemaColumn();
                        col_SESSIONID.Name = "SESSIONID";
                        col_SESSIONID.CommonID = "SessionId";
                        col_SESSIONID.DataType = "V";
                        col_SESSIONID.ParentObject = oTable;
                        col_SESSIONID.Length = 24;
                        col_SESSIONID.UseSearchOrder = 0;
                        col_SESSIONID.ShowSearchOrder = 0;
                        col_SESSIONID.DefaultValue = "";
                        col_SESSIONID.HasCheckConstraint = false;
                        col_SESSIONID.Key = "UNIQUE";
                        oTable.UniqueConstraintColl.Add("SessionId");
                        oTable.Columns.Add("SESSIONID", col_SESSIONID);

                        m_SchemaTable = oTable;
                    }
                }
            }

            oTable = m_SchemaTable;

            return result;
        }
        
        public static string GetTableNameOfChildCollection(string sFKCommonID) {
            return null;
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable) {
            Result result = Result.Success;
            oTable = null;
            result = GetSchemaTable(out oTable);
            if (result.IsSuccess) {
                result = AppendParentClassColumnsToSchema(ref oTable);
            }
            return result;
        }

        public override Result SetDataValue(string name, object value) {

            Result result = Result.Success;

            switch (name.ToUpper()) {
                case "ADDBY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is string) {
                        if ((string)value != this._sessionDataBaseData.ADDBY) {
                            this._sessionDataBaseData.SetDirty("ADDBY");
                            this._sessionDataBaseData.ADDBY = (string)value;
                            this.InternalOnPropertyChanged("ADDBY", this._sessionDataBaseData.ADDBY);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("ADDBY");
                        } else {
                            this._sessionDataBaseData.SetNotNull("ADDBY");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "ADDDTTM":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is DateTime) {
                        if ((System.DateTime)value != this._sessionDataBaseData.ADDDTTM) {
                            this._sessionDataBaseData.SetDirty("ADDDTTM");
                            this._sessionDataBaseData.ADDDTTM = (System.DateTime)value;
                            this.InternalOnPropertyChanged("ADDDTTM", this._sessionDataBaseData.ADDDTTM);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("ADDDTTM");
                        } else {
                            this._sessionDataBaseData.SetNotNull("ADDDTTM");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.DateTime", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "APPLETID":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is String) {
                        if ((string)value != this._sessionDataBaseData.APPLETID) {
                            this._sessionDataBaseData.SetDirty("APPLETID");
                            this.IsValid = false;
                            this._sessionDataBaseData.APPLETID = (string)value;
                            this.InternalOnPropertyChanged("APPLETID", this._sessionDataBaseData.APPLETID);
                            if (Component.IsEmptyValue(value)) {
                                this.SetDataValue("SESSIONDATAKEY", Welririx.Core.Business.NullDefault.IntDefault);
                            }
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("APPLETID");
                        } else {
                            this._sessionDataBaseData.SetNotNull("APPLETID");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "DATAKEY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is String) {
                        if ((string)value != this._sessionDataBaseData.DATAKEY) {
                            this._sessionDataBaseData.SetDirty("DATAKEY");
                            this.IsValid = false;
                            this._sessionDataBaseData.DATAKEY = (string)value;
                            this.InternalOnPropertyChanged("DATAKEY", this._sessionDataBaseData.DATAKEY);
                            if (Component.IsEmptyValue(value)) {
                                this.SetDataValue("SESSIONDATAKEY", Welririx.Core.Business.NullDefault.IntDefault);
                            }
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("DATAKEY");
                        } else {
                            this._sessionDataBaseData.SetNotNull("DATAKEY");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "MODBY":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is string) {
                        if ((string)value != this._sessionDataBaseData.MODBY) {
                            this._sessionDataBaseData.SetDirty("MODBY");
                            this._sessionDataBaseData.MODBY = (string)value;
                            this.InternalOnPropertyChanged("MODBY", this._sessionDataBaseData.MODBY);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("MODBY");
                        } else {
                            this._sessionDataBaseData.SetNotNull("MODBY");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "MODDTTM":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is DateTime) {
                        if ((System.DateTime)value != this._sessionDataBaseData.MODDTTM) {
                            this._sessionDataBaseData.SetDirty("MODDTTM");
                            this._sessionDataBaseData.MODDTTM = (System.DateTime)value;
                            this.InternalOnPropertyChanged("MODDTTM", this._sessionDataBaseData.MODDTTM);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("MODDTTM");
                        } else {
                            this._sessionDataBaseData.SetNotNull("MODDTTM");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.DateTime", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "SESSIONDATAKEY":
                    if (value is int) {
                        if ((int)value != this._sessionDataBaseData.SESSIONDATAKEY) {
                            this._sessionDataBaseData.SetDirty("SESSIONDATAKEY");
                            this.IsValid = false;
                            this.IsLoaded = false;
                            this._sessionDataBaseData.SESSIONDATAKEY = (int)value;
                            this.NotifyParent();
                            this.InternalOnPropertyChanged("SESSIONDATAKEY", this._sessionDataBaseData.SESSIONDATAKEY);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("SESSIONDATAKEY");
                        } else {
                            this._sessionDataBaseData.SetNotNull("SESSIONDATAKEY");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.Int32", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "SESSIONID":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is String) {
                        if ((string)value != this._sessionDataBaseData.SESSIONID) {
                            this._sessionDataBaseData.SetDirty("SESSIONID");
                            this.IsValid = false;
                            this._sessionDataBaseData.SESSIONID = (string)value;
                            this.InternalOnPropertyChanged("SESSIONID", this._sessionDataBaseData.SESSIONID);
                            if (Component.IsEmptyValue(value)) {
                                this.SetDataValue("SESSIONDATAKEY", Welririx.Core.Business.NullDefault.IntDefault);
                            }
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("SESSIONID");
                        } else {
                            this._sessionDataBaseData.SetNotNull("SESSIONID");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                case "VALUE":
                    if (this.CanAutoLoad(name)) {
                        this.LoadByKey();
                    }
                    if (value is String) {
                        if ((string)value != this._sessionDataBaseData.VALUE) {
                            this._sessionDataBaseData.SetDirty("VALUE");
                            this._sessionDataBaseData.VALUE = (string)value;
                            this.InternalOnPropertyChanged("VALUE", this._sessionDataBaseData.VALUE);
                        }
                        if (Component.IsEmptyValue(value)) {
                            this._sessionDataBaseData.SetNull("VALUE");
                        } else {
                            this._sessionDataBaseData.SetNotNull("VALUE");
                        }
                    } else {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] {
                                            name, 
                                            "System.String", 
                                            System.Convert.ToString(value)}));
                    }
                    break;
                default:
                    result = base.SetDataValue(name, value);
                    break;
            }

            return result;
        }

        public override void SetDefaultValues() {
            this._sessionDataBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
            this._sessionDataBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._sessionDataBaseData.APPLETID = Welririx.Core.Business.NullDefault.StringDefault;
            this._sessionDataBaseData.DATAKEY = Welririx.Core.Business.NullDefault.StringDefault;
            this._sessionDataBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
            this._sessionDataBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
            this._sessionDataBaseData.SESSIONDATAKEY = Welririx.Core.Business.NullDefault.IntDefault;
            this._sessionDataBaseData.SESSIONID = Welririx.Core.Business.NullDefault.StringDefault;
            this._sessionDataBaseData.VALUE = Welririx.Core.Business.NullDefault.StringDefault;
            base.SetDefaultValues();
        }
        #endregion


        
        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;

        private static object m_SchemaTableSync = new object();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Sample Code Generator Rev 8.4.0.0", "8.4.0.0")]
        public class SessionDataBaseData : ComponentData<SessionDataBaseData> {

            public SessionDataBaseData() : 
                    base(9) {
            }

            public override int GetColumnIndex(string name) {
                int i = -1;
                switch(name.ToUpper()) {
                    case "ADDBY":
                        i = 0;
                        break;
                    case "ADDDTTM":
                        i = 1;
                        break;
                    case "APPLETID":
                        i = 2;
                        break;
                    case "DATAKEY":
                        i = 3;
                        break;
                    case "MODBY":
                        i = 4;
                        break;
                    case "MODDTTM":
                        i = 5;
                        break;
                    case "SESSIONDATAKEY":
                        i = 6;
                        break;
                    case "SESSIONID":
                        i = 7;
                        break;
                    case "VALUE":
                        i = 8;
                        break;
                }
                return i;
            }

            protected override void Copy(SessionDataBaseData from, SessionDataBaseData to) {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.APPLETID = from.APPLETID;
                to.DATAKEY = from.DATAKEY;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
                to.SESSIONDATAKEY = from.SESSIONDATAKEY;
                to.SESSIONID = from.SESSIONID;
                to.VALUE = from.VALUE;
            }

            public string ADDBY;

            public System.DateTime ADDDTTM;

            public string APPLETID;

            public string DATAKEY;

            public string MODBY;

            public System.DateTime MODDTTM;

            public int SESSIONDATAKEY;

            public string SESSIONID;

            public string VALUE;
        }
    }
}
