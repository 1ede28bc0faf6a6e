using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Welririx.Core;
using Welririx.Core.Attributes;
using Welririx.Core.Business;
using Welririx.Core.Data;



namespace Welririx.Core
{
    [System.CodeDom.Compiler.GeneratedCode("Example Vendor - Example Suite Rev 8.4.0.0", "8.4.0.0")]
    public class LanguageTranslationCollectionBase : Welririx.Core.Business.ComponentCollection, Welririx.Core.ILanguageTranslationCollectionBase
    {
        public LanguageTranslationCollectionBase()
        {
            m_sTableName = "LANGTRANS";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGTRANSKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "ENGTXT"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGUAGE"));
            SetDefaultValues();
        }

        public LanguageTranslationCollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            m_sTableName = "LANGTRANS";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGTRANSKEY"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "ENGTXT"));
            IDColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "LANGUAGE"));
            SetDefaultValues();
        }

        private LanguageTranslationBase.LanguageTranslationBaseData _languageTranslationBaseData = new LanguageTranslationBase.LanguageTranslationBaseData();

        protected override string ChildMoniker { get { return "Welririx.Core.LanguageTranslation"; } }

        /// <summary>
        /// The column LANGTRANSKEY in the table LANGTRANS.
        /// </summary>
        public virtual int TranslationKey
        {
            get { return _languageTranslationBaseData.LANGTRANSKEY; }
            set
            {
                bool callNotifyParent = false;
                bool raisePropertyChanged = false;
                if (_languageTranslationBaseData.LANGTRANSKEY != value)
                {
                    _languageTranslationBaseData.SetDirty("LANGTRANSKEY");
                    raisePropertyChanged = true;
                    IsValid = false;
                    IsLoaded = false;
                    callNotifyParent = true;
                }
                if (Welririx.Core.Business.Component.IsEmptyValue(value))
                {
                    _languageTranslationBaseData.SetNull("LANGTRANSKEY");
                    _languageTranslationBaseData.LANGTRANSKEY = Welririx.Core.Business.NullDefault.IntDefault;
                }
                else
                {
                    _languageTranslationBaseData.SetNotNull("LANGTRANSKEY");
                    _languageTranslationBaseData.LANGTRANSKEY = value;
                }
                if (callNotifyParent)
                {
                    NotifyParent();
                }
                if (raisePropertyChanged)
                {
                    InternalOnPropertyChanged("LANGTRANSKEY", _languageTranslationBaseData.LANGTRANSKEY);
                }
            }
        }
            
        /// <summary>
        /// Gets the value which represents the name of the license the object belongs to.
        /// </summary>
        public override string SystemLicense { get { return ""; } }

        [Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.ServerOnly)]
        public override IComponentData UnderlyingDataStore { get { return _languageTranslationBaseData; } }

        /// <summary>
        /// Used to get the value of a property based on its column name
        /// </summary>
        /// <param name="name">The column name</param>
        /// <returns>The value for the column name</returns>
        public override object GetDataValue(string name)
        {
            object returnValue = null;

            switch (name.ToUpper())
            {
                case "LANGTRANSKEY":
                    returnValue = _languageTranslationBaseData.LANGTRANSKEY;
                    break;
                default:
                    returnValue = base.GetDataValue(name);
                    break;
            }
            return returnValue;
        }
        
        
        /// <summary>
        /// Gets the SchemaTable
        /// </summary>
        /// <param name="[out]oTable">the schema table</param>
        /// <returns>The result status</returns>
        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            return LanguageTranslationBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Gets the schema table.
        /// </summary>
        /// <param name="[out]oTable">The schema table.</param>
        /// <returns>Result status.</returns>
        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = null;
            return LanguageTranslationBase.GetSchemaTable(out oTable);
        }

        /// <summary>
        /// Sets a data value in this collectionitem for a given column name.  This is a
        /// way to programmatically set the value of a component without using the setter
        /// for each column.  The column name must be one your component knows about (base
        /// columns should be available to choose from you component object.)
        /// </summary>
        /// <param name="name">The column name that was registed with this component.</param>
        /// <param name="value">The value that was want to be set.</param>
        /// <returns>The result status</returns>
        public override Result SetDataValue(string name, object value)
        {
            Result result = Result.Success;
            switch (name.ToUpper())
            {
                case "LANGTRANSKEY":
                    // Verify that the value is valid type
                    if (value is int)
                    {
                        if ((int)value != _languageTranslationBaseData.LANGTRANSKEY)
                        {
                            _languageTranslationBaseData.SetDirty("LANGTRANSKEY");
                            IsValid = false;
                            IsLoaded = false;
                            _languageTranslationBaseData.LANGTRANSKEY = (int)value;
                            NotifyParent();
                            InternalOnPropertyChanged("LANGTRANSKEY", _languageTranslationBaseData.LANGTRANSKEY);
                        }
                        
                        // This allows _languageTranslationBaseData.LANGTRANSKEY to be NULL
                        if (Welririx.Core.Business.Component.IsEmptyValue(value))
                        {
                            _languageTranslationBaseData.SetNull("LANGTRANSKEY");
                        }
                        else
                        {
                            _languageTranslationBaseData.SetNotNull("LANGTRANSKEY");
                        }
                    }
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, System.String.Empty, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, "System.Int32", System.Convert.ToString(value)));
                    }
                    break;
                default:
                    result = base.SetDataValue(name, value);
                    break;
              }
            return result;
        }


        public override void SetDefaultValues()
        {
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
    }
}
