using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Schema;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Component = Welririx.Core.Business.Component;
using ComponentCollection = Welririx.Core.Business.ComponentCollection;

namespace Welririx.Core
{
    /// <summary>
    /// Collection of <see cref="EventHandlerDisplay"/>.
    /// </summary>
    ///
    [System.CodeDom.Compiler.GeneratedCode("Component Generator Rev 8.4.0.0", "8.4.0.0")]
    public class EventHandlerDisplayCollectionBase : ComponentCollection, IEventHandlerDisplayCollectionBase
    {
        private EventHandlerDisplayBase.EventHandlerDisplayBaseData _eventHandlerDisplayBaseData = new EventHandlerDisplayBase.EventHandlerDisplayBaseData();
        public EventHandlerDisplayCollectionBase()
        {
            m_sTableName = "EHDISPLAY";
            this.KeyColumns.Add(new DBRef(m_sTableName, "EHDISPLAYKEY"));
            this.IDColumns.Add(new DBRef(m_sTableName, "EXCEPTIONS"));
            this.IDColumns.Add(new DBRef(m_sTableName, "METHODNAME"));
            this.IDColumns.Add(new DBRef(m_sTableName, "TYPE"));
            SetDefaultValues();
        }
        public EventHandlerDisplayCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_sTableName = "EHDISPLAY";
            this.KeyColumns.Add(new DBRef(m_sTableName, "EHDISPLAYKEY"));
            this.IDColumns.Add(new DBRef(m_sTableName, "EXCEPTIONS"));
            this.IDColumns.Add(new DBRef(m_sTableName, "METHODNAME"));
            this.IDColumns.Add(new DBRef(m_sTableName, "TYPE"));
            SetDefaultValues();
        }
        protected override string ChildMoniker
        {
            get
            {
                return "Welririx.Core.EventHandlerDisplay";
            }
        }
        /// <summary>
        /// Property. EventHandlerDisplayKey for EventHandlerDisplay
        /// </summary>
        public virtual int EventHandlerDisplayKey
        {
            get
            {
                return _eventHandlerDisplayBaseData.EHDISPLAYKEY;
            }
            set
            {
                // Check to trigger a change notification
                bool bChanged = false;

                // Find our whether we have to fire the event.
                bool bRaiseEvent = false;

                if (_eventHandlerDisplayBaseData.EHDISPLAYKEY != value)
                {
                    _eventHandlerDisplayBaseData.SetDirty("EHDISPLAYKEY");
                    bRaiseEvent = true;
                    this.IsValid = false;
                    this.IsLoaded = false;
                    bChanged = true;
                }
                if (Component.IsEmptyValue(value))
                {
                    _eventHandlerDisplayBaseData.SetNull("EHDISPLAYKEY");
                    _eventHandlerDisplayBaseData.EHDISPLAYKEY = NullDefault.IntDefault;
                }
                else
                {
                    _eventHandlerDisplayBaseData.SetNotNull("EHDISPLAYKEY");
                    _eventHandlerDisplayBaseData.EHDISPLAYKEY = value;
                }
                if (bChanged)
                {
                    NotifyParent();
                }

                // Fire the event here.
                if (bRaiseEvent)
                {
                    InternalOnPropertyChanged("EHDISPLAYKEY", _eventHandlerDisplayBaseData.EHDISPLAYKEY);
                }
            }
        }
        /// <summary>
        /// Property: SyatemLicense, virtual and can be overriden by EMA type-specific collections and components.  This property returns the
        /// system against which the component should be licensed.  In the base case it's empty, meaning "Don't bother me about licenses."
        /// When overridden in an EMA per-system collection and/or component, this string will be returns and that'll tell the code
        /// which system to check.  Because it's not implemented in this, the base-level, it won't be marked as abstract (MustOverride).
        /// Doing so would be precluded by deisgn decision.
        /// </summary>
        public override string SystemLicense
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Property. Data
        /// </summary>
        [ClientVisibility(ClientVisibility.VisibilityLevel.ReadOnly)]
        public override IComponentData UnderlyingDataStore
        {
            get { return _eventHandlerDisplayBaseData; }
        }
        /// <summary>
        /// Get the value of the named property
        /// </summary>
        /// <param name="name">String containing the name of the property</param>
        /// <returns>Data type of the property in question</returns>
        public override object GetDataValue(string name)
        {
            object val = null;

            switch (name.ToUpper())
            {
                case "EHDISPLAYKEY":
                    {
                        val = _eventHandlerDisplayBaseData.EHDISPLAYKEY;
                        break;
                    }
                default:
                    {
                        val = base.GetDataValue(name);
                        break;
                    }
            }
            return val;
        }
        /// <summary>
        /// Static accessor to the schema table for this component type.
        /// </summary>
        /// <param name="oTable">The resulting <see cref="SchemaTable"/>.</param>
        /// <returns><see cref="Result"/></returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return EventHandlerDisplayBase.GetSchemaTable(out oTable);
        }
        /// <summary>
        /// Returns a reference to the SchemaTable held within the base collection.
        /// </summary>
        /// <param name="oTable">Schematable</param>
        /// <returns>Returns <see cref="Result"/></returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return EventHandlerDisplayBase.GetSchemaTable(out oTable);
        }
        /// <summary>
        /// Set the value of the named property
        /// </summary>
        /// <param name="name">String containing the name of the property</param>
        /// <param name="value">Object containing the value to store in the named property</param>
        /// <returns>Result</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result result = Result.Success;

            switch (name.ToUpper())
            {
                case "EHDISPLAYKEY":
                    {
                        if (value is int)
                        {
                            if ((int)value != _eventHandlerDisplayBaseData.EHDISPLAYKEY)
                            {
                                _eventHandlerDisplayBaseData.SetDirty("EHDISPLAYKEY");
                                this.IsValid = false;
                                this.IsLoaded = false;
                                _eventHandlerDisplayBaseData.EHDISPLAYKEY = System.Convert.ToInt32(value);
                                NotifyParent();
                                InternalOnPropertyChanged("EHDISPLAYKEY", _eventHandlerDisplayBaseData.EHDISPLAYKEY);
                            }
                            if (Component.IsEmptyValue(value))
                            {
                                _eventHandlerDisplayBaseData.SetNull("EHDISPLAYKEY");
                            }
                            else
                            {
                                _eventHandlerDisplayBaseData.SetNotNull("EHDISPLAYKEY");
                            }
                        }
                        else
                        {
                            result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                        }
                        break;
                    }
                default:
                    {
                        result = base.SetDataValue(name, value);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Sets default values.
        /// </summary>
        public override void SetDefaultValues()
        {
            _eventHandlerDisplayBaseData.ADDBY = NullDefault.StringDefault;
            _eventHandlerDisplayBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _eventHandlerDisplayBaseData.EHDISPLAYKEY = NullDefault.IntDefault;
            _eventHandlerDisplayBaseData.EXCEPTIONS = NullDefault.StringDefault;
            _eventHandlerDisplayBaseData.METHODNAME = NullDefault.StringDefault;
            _eventHandlerDisplayBaseData.MODBY = NullDefault.StringDefault;
            _eventHandlerDisplayBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _eventHandlerDisplayBaseData.SHOW = "N";
            _eventHandlerDisplayBaseData.TYPE = NullDefault.StringDefault;
            base.SetDefaultValues();
        }
    }
}
