namespace Welririx.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Xml.Serialization;
    using Welririx.Core;
    using Welririx.Core.Attributes;
    using Welririx.Core.Business;
    using Welririx.Core.Common;
    using Welririx.Core.Data;
    using Welririx.Core.Data.Collections;
    using Welririx.Core.Data.Paging;
    using Welririx.Core.Security;
    using Welririx.Core.Utility;
    using Component = Welririx.Core.Business.Component;
    using ComponentCollection = Welririx.Core.Business.ComponentCollection;
    using IComponent = Welririx.Core.Business.IComponent;

    [GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public class SystemUserLogCollectionBase : ComponentCollection, ISystemUserLogCollectionBase, IComponentCollection, IComponent, INonValidateComponent, IReadOnlyComponent, IDisposable, IXmlSerializable, ITransactable, IStateManager, IPager, System.Collections.ICollection, System.Collections.IEnumerable, IListSource
    {
        private SystemUserLogBase.SystemUserLogBaseData _systemUserLogBaseData = new SystemUserLogBase.SystemUserLogBaseData();

        public SystemUserLogCollectionBase()
        {
            m_sTableName = "SYSUSERLOG";
            KeyColumns.Add(new DBRef(m_sTableName, "USERLOGKEY"));
            SetDefaultValues();
        }

        public SystemUserLogCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_sTableName = "SYSUSERLOG";
            KeyColumns.Add(new DBRef(m_sTableName, "USERLOGKEY"));
            SetDefaultValues();
        }

        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Core.SystemUserLog";
            }
        }

        public virtual int UserLogKey
        {
            get
            {
                return this._systemUserLogBaseData.USERLOGKEY;
            }
            set
            {
                bool isDirty = false;
                bool dataValueChanged = false;
                if (this._systemUserLogBaseData.USERLOGKEY != value)
                {
                    this._systemUserLogBaseData.SetDirty("USERLOGKEY");
                    dataValueChanged = true;
                    base.IsValid = false;
                    base.IsLoaded = false;
                    isDirty = true;
                }
                if (Component.IsEmptyValue(value))
                {
                    this._systemUserLogBaseData.SetNull("USERLOGKEY");
                    this._systemUserLogBaseData.USERLOGKEY = NullDefault.IntDefault;
                }
                else
                {
                    this._systemUserLogBaseData.SetNotNull("USERLOGKEY");
                    this._systemUserLogBaseData.USERLOGKEY = value;
                }
                if (isDirty)
                {
                    base.NotifyParent();
                }
                if (dataValueChanged)
                {
                    base.InternalOnPropertyChanged("USERLOGKEY", this._systemUserLogBaseData.USERLOGKEY);
                }
            }
        }

        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }

        [ClientVisibility(Attributes.ClientVisibility.VisibilityLevel.CLIENT_NONE)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return this._systemUserLogBaseData;
            }
        }

        public override object GetDataValue(string name)
        {
            object returnValue = null;
            string colName = name.ToUpper();
            if (colName != null)
            {
                if (!(colName == "USERLOGKEY"))
                {
                    return base.GetDataValue(name);
                }
                returnValue = this._systemUserLogBaseData.USERLOGKEY;
            }
            return returnValue;
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return SystemUserLogBase.GetSchemaTable(out oTable);
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return SystemUserLogBase.GetSchemaTable(out oTable);
        }

        public override Result SetDataValue(string name, object value)
        {
            Result retValue = Result.Success;
            string colName = name.ToUpper();
            if ((colName != null) && (colName == "USERLOGKEY"))
            {
                if (value is int)
                {
                    if (((int) value) != this._systemUserLogBaseData.USERLOGKEY)
                    {
                        this._systemUserLogBaseData.SetDirty("USERLOGKEY");
                        base.IsValid = false;
                        base.IsLoaded = false;
                        this._systemUserLogBaseData.USERLOGKEY = (int) value;
                        base.NotifyParent();
                        base.InternalOnPropertyChanged("USERLOGKEY", this._systemUserLogBaseData.USERLOGKEY);
                    }
                    if (Component.IsEmptyValue(value))
                    {
                        this._systemUserLogBaseData.SetNull("USERLOGKEY");
                        return retValue;
                    }
                    this._systemUserLogBaseData.SetNotNull("USERLOGKEY");
                    return retValue;
                }
                return new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", Convert.ToString(value) }));
            }
            return base.SetDataValue(name, value);
        }

        public override void SetDefaultValues()
        {
            this._systemUserLogBaseData.ADDBY = NullDefault.StringDefault;
            this._systemUserLogBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            this._systemUserLogBaseData.MODBY = NullDefault.StringDefault;
            this._systemUserLogBaseData.MODDTTM = NullDefault.DateTimeDefault;
            this._systemUserLogBaseData.SESSIONID = NullDefault.StringDefault;
            this._systemUserLogBaseData.USERLOGKEY = NullDefault.IntDefault;
            this._systemUserLogBaseData.USRNAME = NullDefault.StringDefault;
            this._systemUserLogBaseData.VALIDSESSION = "Y";
            this._systemUserLogBaseData.WINDOWSNAME = NullDefault.StringDefault;
            base.SetDefaultValues();
        }
    }

    [Serializable]
    public class SystemUserLogCollection : SystemUserLogCollectionBase, IReadOnlyComponent, ITransactable, INonValidateComponent, ISystemUserLogCollection, IPager, IComponentCollection, System.Collections.ICollection, IDisposable, IListSource, ISystemUserLogCollectionBase, IComponent, IXmlSerializable, IStateManager, System.Collections.IEnumerable
    {
        public SystemUserLogCollection()
        {
        }

        public SystemUserLogCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
