namespace Welririx.Core {
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Welririx.Core;
  
  
  
  
  using Welririx.Core.Attributes;
  
  
  using Welririx.Core.Finalizer;
  
  
  using Welririx.Core.Data;
  
  
  using Welririx.Core.Exceptions;
  
  
  using Welririx.Core.Business;
  using Component = Welririx.Core.Business.Component;
  
  
  using Welririx.Core.Common;
  
  using Welririx.Logging;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
  public abstract class SystemInformationBase : Welririx.Core.Business.Component, ISystemInformationBase {
    
    protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
    
    private SystemInformationBaseData _systemInformationBaseData = new SystemInformationBaseData();
    
    private static object m_SchemaTableSync = new object();
    
    public const string SystemLicenseValue = "";
    
    public SystemInformationBase() 
        : base() {
      m_sTableName = "SystemInformation";
      KeyColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SYSTEMKEY"));
      this.SetDefaultValues();
    }
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2236:CallBaseClassMethodsOnISerializableTypes")]
    public SystemInformationBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context) {
      m_sTableName = "SystemInformation";
      KeyColumns.Add(new Welririx.Core.Data.DBRef(this.m_sTableName, "SYSTEMKEY"));
      this.SetDefaultValues();
    }
    
    public virtual string Description {
      get {
        if (this.CanAutoLoad("DESCRIPT")) {
          this.LoadByKey();
        }
        return _systemInformationBaseData.DESCRIPT;
      }
      set {
        if (this.CanAutoLoad("DESCRIPT")) {
          this.LoadByKey();
        }
        bool valueChanged = false;
        if ((_systemInformationBaseData.DESCRIPT != value)) {
          _systemInformationBaseData.SetDirty("DESCRIPT");
          valueChanged = true;
        }
        if (Component.IsEmptyValue(value)) {
          _systemInformationBaseData.SetNull("DESCRIPT");
          _systemInformationBaseData.DESCRIPT = Welririx.Core.Business.NullDefault.StringDefault;
        }
        else {
          _systemInformationBaseData.SetNotNull("DESCRIPT");
          _systemInformationBaseData.DESCRIPT = value;
        }
        if (valueChanged) {
          this.InternalOnPropertyChanged("DESCRIPT", _systemInformationBaseData.DESCRIPT);
        }
      }
    }
    
    public virtual System.DateTime EffectiveDate {
      get {
        if (this.CanAutoLoad("EFFDATE")) {
          this.LoadByKey();
        }
        return _systemInformationBaseData.EFFDATE;
      }
      set {
        if (this.CanAutoLoad("EFFDATE")) {
          this.LoadByKey();
        }
        bool valueChanged = false;
        if ((_systemInformationBaseData.EFFDATE != value)) {
          _systemInformationBaseData.SetDirty("EFFDATE");
          valueChanged = true;
        }
        if (Component.IsEmptyValue(value)) {
          _systemInformationBaseData.SetNull("EFFDATE");
          _systemInformationBaseData.EFFDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
        }
        else {
          _systemInformationBaseData.SetNotNull("EFFDATE");
          _systemInformationBaseData.EFFDATE = value;
        }
        if (valueChanged) {
          this.InternalOnPropertyChanged("EFFDATE", _systemInformationBaseData.EFFDATE);
        }
      }
    }
    
    public virtual System.DateTime ExpireDate {
      get {
        if (this.CanAutoLoad("EXPDATE")) {
          this.LoadByKey();
        }
        return _systemInformationBaseData.EXPDATE;
      }
      set {
        if (this.CanAutoLoad("EXPDATE")) {
          this.LoadByKey();
        }
        bool valueChanged = false;
        if ((_systemInformationBaseData.EXPDATE != value)) {
          _systemInformationBaseData.SetDirty("EXPDATE");
          valueChanged = true;
        }
        if (Component.IsEmptyValue(value)) {
          _systemInformationBaseData.SetNull("EXPDATE");
          _systemInformationBaseData.EXPDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
        }
        else {
          _systemInformationBaseData.SetNotNull("EXPDATE");
          _systemInformationBaseData.EXPDATE = value;
        }
        if (valueChanged) {
          this.InternalOnPropertyChanged("EXPDATE", _systemInformationBaseData.EXPDATE);
        }
      }
    }
    
    public virtual string Key {
      get {
        return _systemInformationBaseData.SYSTEMKEY;
      }
      set {
        bool notifyParent = false;
        bool valueChanged = false;
        if ((_systemInformationBaseData.SYSTEMKEY != value)) {
          _systemInformationBaseData.SetDirty("SYSTEMKEY");
          valueChanged = true;
          this.IsValid = false;
          this.IsLoaded = false;
          notifyParent = true;
        }
        if (Component.IsEmptyValue(value)) {
          _systemInformationBaseData.SetNull("SYSTEMKEY");
          _systemInformationBaseData.SYSTEMKEY = Welririx.Core.Business.NullDefault.StringDefault;
        }
        else {
          _systemInformationBaseData.SetNotNull("SYSTEMKEY");
          _systemInformationBaseData.SYSTEMKEY = value;
        }
        if (notifyParent) {
          this.NotifyParent();
        }
        if (valueChanged) {
          this.InternalOnPropertyChanged("SYSTEMKEY", _systemInformationBaseData.SYSTEMKEY);
        }
      }
    }
    
    public virtual string Value {
      get {
        if (this.CanAutoLoad("VALUE")) {
          this.LoadByKey();
        }
        return _systemInformationBaseData.VALUE;
      }
      set {
        if (this.CanAutoLoad("VALUE")) {
          this.LoadByKey();
        }
        bool valueChanged = false;
        if ((_systemInformationBaseData.VALUE != value)) {
          _systemInformationBaseData.SetDirty("VALUE");
          valueChanged = true;
        }
        if (Component.IsEmptyValue(value)) {
          _systemInformationBaseData.SetNull("VALUE");
          _systemInformationBaseData.VALUE = Welririx.Core.Business.NullDefault.StringDefault;
        }
        else {
          _systemInformationBaseData.SetNotNull("VALUE");
          _systemInformationBaseData.VALUE = value;
        }
        if (valueChanged) {
          this.InternalOnPropertyChanged("VALUE", _systemInformationBaseData.VALUE);
        }
      }
    }
    
    public override bool IsEffective {
      get {
        if ((((this.ExpireDate == Welririx.Core.Business.NullDefault.DateTimeDefault) 
                    || (this.ExpireDate.Date >= System.DateTime.Now.Date)) 
                    && ((this.EffectiveDate == Welririx.Core.Business.NullDefault.DateTimeDefault) 
                    || (this.EffectiveDate.Date <= System.DateTime.Now.Date)))) {
          return true;
        }
        return false;
      }
    }
    
    public override string SystemLicense {
      get {
        return "";
      }
    }
    
    [ClientVisibility(ClientVisibility.VisibilityLevel.Server)]
    public override IComponentData UnderlyingDataStore {
      get {
        return _systemInformationBaseData;
      }
    }
    
    protected override Result CheckAllRequired() {
      Result res = Result.Success;

      res = base.CheckAllRequired();
      return res;
    }
    
    protected override Result CheckChildrenInDatabase() {
      Result res = Result.Success;

      res = base.CheckChildrenInDatabase();
      return res;
    }
    
    public override object GetDataValue(string name) {
      object value = null;
      switch (name.ToUpper()) {
        case "ADDBY":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.ADDBY;
          break;
        case "ADDDTTM":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.ADDDTTM;
          break;
        case "DESCRIPT":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.DESCRIPT;
          break;
        case "EFFDATE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.EFFDATE;
          break;
        case "EXPDATE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.EXPDATE;
          break;
        case "MODBY":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.MODBY;
          break;
        case "MODDTTM":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.MODDTTM;
          break;
        case "SYSTEMKEY":
          value = _systemInformationBaseData.SYSTEMKEY;
          break;
        case "VALUE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          value = _systemInformationBaseData.VALUE;
          break;
        default:
          value = base.GetDataValue(name);
          break;
      }
      return value;
    }
    
    public static Result GetFKRelationships(ref RelationPool oFKRelationships) {
      Result res = Result.Success;
      return res;
    }
    
    public static Result GetSchemaTable(out SchemaTable oTable) {
      Result res = Result.Success;
      if ((SystemInformationBase.m_SchemaTable == null)) {
        lock (SystemInformationBase.m_SchemaTableSync) {
          if ((SystemInformationBase.m_SchemaTable == null)) {
            oTable = new SchemaTable();
            oTable.Name = "SystemInformation";
            oTable.Owner = "Core";
            oTable.CommonID = "SystemInformation";
            oTable.ProductFamily = "Core";
            oTable.HasNullRec = true;
            oTable.Moniker = "Welririx.Core.SystemInformation";
            oTable.TableType = Welririx.Core.Data.TableType.Base;
            SchemaColumn _column_ADDBY = new SchemaColumn();
            _column_ADDBY.Name = "ADDBY";
            _column_ADDBY.CommonID = "AddedBy";
            _column_ADDBY.DataType = "V";
            _column_ADDBY.ParentObject = oTable;
            _column_ADDBY.Length = ((short)(30));
            _column_ADDBY.UseSearchOrder = ((short)(0));
            _column_ADDBY.ShowSearchOrder = ((short)(0));
            _column_ADDBY.DefaultValue = "";
            _column_ADDBY.HasCheckConstraint = false;
            oTable.Columns.Add("ADDBY", _column_ADDBY);
            SchemaColumn _column_ADDDTTM = new SchemaColumn();
            _column_ADDDTTM.Name = "ADDDTTM";
            _column_ADDDTTM.CommonID = "AddedDateTime";
            _column_ADDDTTM.DataType = "T";
            _column_ADDDTTM.ParentObject = oTable;
            _column_ADDDTTM.Length = ((short)(0));
            _column_ADDDTTM.UseSearchOrder = ((short)(0));
            _column_ADDDTTM.ShowSearchOrder = ((short)(0));
            _column_ADDDTTM.DefaultValue = "GETDATE()";
            _column_ADDDTTM.HasCheckConstraint = false;
            oTable.Columns.Add("ADDDTTM", _column_ADDDTTM);
            SchemaColumn _column_DESCRIPT = new SchemaColumn();
            _column_DESCRIPT.Name = "DESCRIPT";
            _column_DESCRIPT.CommonID = "Description";
            _column_DESCRIPT.DataType = "V";
            _column_DESCRIPT.ParentObject = oTable;
            _column_DESCRIPT.Length = ((short)(300));
            _column_DESCRIPT.UseSearchOrder = ((short)(0));
            _column_DESCRIPT.ShowSearchOrder = ((short)(0));
            _column_DESCRIPT.DefaultValue = "";
            _column_DESCRIPT.HasCheckConstraint = false;
            oTable.Columns.Add("DESCRIPT", _column_DESCRIPT);
            SchemaColumn _column_EFFDATE = new SchemaColumn();
            _column_EFFDATE.Name = "EFFDATE";
            _column_EFFDATE.CommonID = "EffectiveDate";
            _column_EFFDATE.DataType = "T";
            _column_EFFDATE.ParentObject = oTable;
            _column_EFFDATE.Length = ((short)(0));
            _column_EFFDATE.UseSearchOrder = ((short)(0));
            _column_EFFDATE.ShowSearchOrder = ((short)(0));
            _column_EFFDATE.DefaultValue = "";
            _column_EFFDATE.HasCheckConstraint = false;
            oTable.Columns.Add("EFFDATE", _column_EFFDATE);
            SchemaColumn _column_EXPDATE = new SchemaColumn();
            _column_EXPDATE.Name = "EXPDATE";
            _column_EXPDATE.CommonID = "ExpireDate";
            _column_EXPDATE.DataType = "T";
            _column_EXPDATE.ParentObject = oTable;
            _column_EXPDATE.Length = ((short)(0));
            _column_EXPDATE.UseSearchOrder = ((short)(0));
            _column_EXPDATE.ShowSearchOrder = ((short)(0));
            _column_EXPDATE.DefaultValue = "";
            _column_EXPDATE.HasCheckConstraint = false;
            oTable.Columns.Add("EXPDATE", _column_EXPDATE);
            SchemaColumn _column_SYSTEMKEY = new SchemaColumn();
            _column_SYSTEMKEY.Name = "SYSTEMKEY";
            _column_SYSTEMKEY.CommonID = "Key";
            _column_SYSTEMKEY.DataType = "V";
            _column_SYSTEMKEY.ParentObject = oTable;
            _column_SYSTEMKEY.Length = ((short)(50));
            _column_SYSTEMKEY.UseSearchOrder = ((short)(0));
            _column_SYSTEMKEY.ShowSearchOrder = ((short)(0));
            _column_SYSTEMKEY.DefaultValue = "";
            _column_SYSTEMKEY.HasCheckConstraint = false;
            _column_SYSTEMKEY.Key = "PRIMARY";
            oTable.PrimaryKeyColl.Add("SYSTEMKEY");
            oTable.Columns.Add("SYSTEMKEY", _column_SYSTEMKEY);
            SchemaColumn _column_MODBY = new SchemaColumn();
            _column_MODBY.Name = "MODBY";
            _column_MODBY.CommonID = "LastModifiedBy";
            _column_MODBY.DataType = "V";
            _column_MODBY.ParentObject = oTable;
            _column_MODBY.Length = ((short)(30));
            _column_MODBY.UseSearchOrder = ((short)(0));
            _column_MODBY.ShowSearchOrder = ((short)(0));
            _column_MODBY.DefaultValue = "";
            _column_MODBY.HasCheckConstraint = false;
            oTable.Columns.Add("MODBY", _column_MODBY);
            SchemaColumn _column_MODDTTM = new SchemaColumn();
            _column_MODDTTM.Name = "MODDTTM";
            _column_MODDTTM.CommonID = "LastModifiedDateTime";
            _column_MODDTTM.DataType = "T";
            _column_MODDTTM.ParentObject = oTable;
            _column_MODDTTM.Length = ((short)(0));
            _column_MODDTTM.UseSearchOrder = ((short)(0));
            _column_MODDTTM.ShowSearchOrder = ((short)(0));
            _column_MODDTTM.DefaultValue = "";
            _column_MODDTTM.HasCheckConstraint = false;
            oTable.Columns.Add("MODDTTM", _column_MODDTTM);
            SchemaColumn _column_VALUE = new SchemaColumn();
            _column_VALUE.Name = "VALUE";
            _column_VALUE.CommonID = "Value";
            _column_VALUE.DataType = "V";
            _column_VALUE.ParentObject = oTable;
            _column_VALUE.Length = ((short)(1000));
            _column_VALUE.UseSearchOrder = ((short)(0));
            _column_VALUE.ShowSearchOrder = ((short)(0));
            _column_VALUE.DefaultValue = "";
            _column_VALUE.HasCheckConstraint = false;
            oTable.Columns.Add("VALUE", _column_VALUE);
            SystemInformationBase.m_SchemaTable = oTable;
          }
        }
      }
      oTable = SystemInformationBase.m_SchemaTable;
      return res;
    }
    
    public static string GetTableNameOfChildCollection(string sFKCommonID) {
      return null;
    }
    
    protected override Result GetTheSchemaTable(out SchemaTable oTable) {
      Result res = Result.Success;
      oTable = null;
      res = SystemInformationBase.GetSchemaTable(out oTable);
      if (res.IsSuccess) {
        res = this.AppendParentClassColumnsToSchema(ref oTable);
      }
      return res;
    }
    
    public override Result SetDataValue(string name, object value) {
      Result res = Result.Success;
      string colName = name.ToUpper();
      switch (colName) {
        case "ADDBY":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.String)) {
            if (((System.String)(value) != _systemInformationBaseData.ADDBY)) {
              _systemInformationBaseData.SetDirty("ADDBY");
              _systemInformationBaseData.ADDBY = ((string)(value));
              this.InternalOnPropertyChanged("ADDBY", _systemInformationBaseData.ADDBY);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("ADDBY");
            }
            else {
              _systemInformationBaseData.SetNotNull("ADDBY");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.String", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "ADDDTTM":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.DateTime)) {
            if (((System.DateTime)(value) != _systemInformationBaseData.ADDDTTM)) {
              _systemInformationBaseData.SetDirty("ADDDTTM");
              _systemInformationBaseData.ADDDTTM = ((System.DateTime)(value));
              this.InternalOnPropertyChanged("ADDDTTM", _systemInformationBaseData.ADDDTTM);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("ADDDTTM");
            }
            else {
              _systemInformationBaseData.SetNotNull("ADDDTTM");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.DateTime", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "DESCRIPT":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.String)) {
            if (((System.String)(value) != _systemInformationBaseData.DESCRIPT)) {
              _systemInformationBaseData.SetDirty("DESCRIPT");
              _systemInformationBaseData.DESCRIPT = ((string)(value));
              this.InternalOnPropertyChanged("DESCRIPT", _systemInformationBaseData.DESCRIPT);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("DESCRIPT");
            }
            else {
              _systemInformationBaseData.SetNotNull("DESCRIPT");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.String", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "EFFDATE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.DateTime)) {
            if (((System.DateTime)(value) != _systemInformationBaseData.EFFDATE)) {
              _systemInformationBaseData.SetDirty("EFFDATE");
              _systemInformationBaseData.EFFDATE = ((System.DateTime)(value));
              this.InternalOnPropertyChanged("EFFDATE", _systemInformationBaseData.EFFDATE);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("EFFDATE");
            }
            else {
              _systemInformationBaseData.SetNotNull("EFFDATE");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.DateTime", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "EXPDATE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.DateTime)) {
            if (((System.DateTime)(value) != _systemInformationBaseData.EXPDATE)) {
              _systemInformationBaseData.SetDirty("EXPDATE");
              _systemInformationBaseData.EXPDATE = ((System.DateTime)(value));
              this.InternalOnPropertyChanged("EXPDATE", _systemInformationBaseData.EXPDATE);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("EXPDATE");
            }
            else {
              _systemInformationBaseData.SetNotNull("EXPDATE");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.DateTime", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "MODBY":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.String)) {
            if (((System.String)(value) != _systemInformationBaseData.MODBY)) {
              _systemInformationBaseData.SetDirty("MODBY");
              _systemInformationBaseData.MODBY = ((string)(value));
              this.InternalOnPropertyChanged("MODBY", _systemInformationBaseData.MODBY);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("MODBY");
            }
            else {
              _systemInformationBaseData.SetNotNull("MODBY");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.String", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "MODDTTM":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.DateTime)) {
            if (((System.DateTime)(value) != _systemInformationBaseData.MODDTTM)) {
              _systemInformationBaseData.SetDirty("MODDTTM");
              _systemInformationBaseData.MODDTTM = ((System.DateTime)(value));
              this.InternalOnPropertyChanged("MODDTTM", _systemInformationBaseData.MODDTTM);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("MODDTTM");
            }
            else {
              _systemInformationBaseData.SetNotNull("MODDTTM");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.DateTime", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "SYSTEMKEY":
          if ((value is System.String)) {
            if (((System.String)(value) != _systemInformationBaseData.SYSTEMKEY)) {
              _systemInformationBaseData.SetDirty("SYSTEMKEY");
              this.IsValid = false;
              this.IsLoaded = false;
              _systemInformationBaseData.SYSTEMKEY = ((string)(value));
              this.NotifyParent();
              this.InternalOnPropertyChanged("SYSTEMKEY", _systemInformationBaseData.SYSTEMKEY);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("SYSTEMKEY");
            }
            else {
              _systemInformationBaseData.SetNotNull("SYSTEMKEY");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.String", 
                        System.Convert.ToString(value)}));
          }
          break;
        case "VALUE":
          if (this.CanAutoLoad(name)) {
            this.LoadByKey();
          }
          if ((value is System.String)) {
            if (((System.String)(value) != _systemInformationBaseData.VALUE)) {
              _systemInformationBaseData.SetDirty("VALUE");
              _systemInformationBaseData.VALUE = ((string)(value));
              this.InternalOnPropertyChanged("VALUE", _systemInformationBaseData.VALUE);
            }
            if (Component.IsEmptyValue(value)) {
              _systemInformationBaseData.SetNull("VALUE");
            }
            else {
              _systemInformationBaseData.SetNotNull("VALUE");
            }
          }
          else {
            res = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, this.LoadLocalString("Component_ErrorInvalidValue", new string[] {
                        name, 
                        "System.String", 
                        System.Convert.ToString(value)}));
          }
          break;
        default:
          res = base.SetDataValue(name, value);
          break;
      }
      return res;
    }
    
    public override void SetDefaultValues() {
      _systemInformationBaseData.ADDBY = Welririx.Core.Business.NullDefault.StringDefault;
      _systemInformationBaseData.ADDDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
      _systemInformationBaseData.DESCRIPT = Welririx.Core.Business.NullDefault.StringDefault;
      _systemInformationBaseData.EFFDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
      _systemInformationBaseData.EXPDATE = Welririx.Core.Business.NullDefault.DateTimeDefault;
      _systemInformationBaseData.MODBY = Welririx.Core.Business.NullDefault.StringDefault;
      _systemInformationBaseData.MODDTTM = Welririx.Core.Business.NullDefault.DateTimeDefault;
      _systemInformationBaseData.SYSTEMKEY = Welririx.Core.Business.NullDefault.StringDefault;
      _systemInformationBaseData.VALUE = Welririx.Core.Business.NullDefault.StringDefault;
      base.SetDefaultValues();
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public class SystemInformationBaseData : ComponentData<SystemInformationBaseData> {
      
      public string ADDBY;
      
      public System.DateTime ADDDTTM;
      
      public string DESCRIPT;
      
      public System.DateTime EFFDATE;
      
      public System.DateTime EXPDATE;
      
      public string MODBY;
      
      public System.DateTime MODDTTM;
      
      public string SYSTEMKEY;
      
      public string VALUE;
      
      public SystemInformationBaseData() : 
              base(9) {
      }
      
      public override int GetColumnIndex(string name) {
        int index = -1;
        switch (name.ToUpper()) {
          case "ADDBY":
            index = 0;
            break;
          case "ADDDTTM":
            index = 1;
            break;
          case "DESCRIPT":
            index = 2;
            break;
          case "EFFDATE":
            index = 3;
            break;
          case "EXPDATE":
            index = 4;
            break;
          case "MODBY":
            index = 5;
            break;
          case "MODDTTM":
            index = 6;
            break;
          case "SYSTEMKEY":
            index = 7;
            break;
          case "VALUE":
            index = 8;
            break;
        }
        return index;
      }
      
      protected override void Copy(SystemInformationBaseData from, SystemInformationBaseData to) {
        to.ADDBY = from.ADDBY;
        to.ADDDTTM = from.ADDDTTM;
        to.DESCRIPT = from.DESCRIPT;
        to.EFFDATE = from.EFFDATE;
        to.EXPDATE = from.EXPDATE;
        to.MODBY = from.MODBY;
        to.MODDTTM = from.MODDTTM;
        to.SYSTEMKEY = from.SYSTEMKEY;
        to.VALUE = from.VALUE;
      }
    }
  }
}
