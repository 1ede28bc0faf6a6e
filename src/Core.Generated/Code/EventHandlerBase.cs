using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Attributes;

namespace Welririx.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Example Code Generator Rev 8.4.0.0", "8.4.0.0")]
    public abstract class EventHandlerBase : Component, IEventHandlerBase
{
        #region Member Variables

        protected static SchemaTable m_SchemaTable;
        private static object m_SchemaTableSync = new object();

        private EventHandlerBaseData _eventHandlerBaseData = new EventHandlerBaseData();

        #endregion

        #region Constructors

        public EventHandlerBase()
            :base()
        {
            m_sTableName = "EVENTHANDLER";
			this.KeyColumns.Add(new DBRef("EVENTHANDLER", "HANDLERKEY"));
			this.IDColumns.Add(new DBRef("EVENTHANDLER", "EVENTKEY"));
			this.IDColumns.Add(new DBRef("EVENTHANDLER", "HANDLERDISPNAME"));
			this.ParentLinkages.Add(new DBParentLinkage( "EVENTKEY", "EVENTKEY", "HANSENEVENT"));

            this.SetDefaultValues();
        }

        /// <summary>
        /// Deserializing constructor
        /// </summary>
        /// <param name="info" type="SerializationInfo">
        /// <para>Serialization information</para>
        /// </param>
        /// <param name="context" type="StreamingContext">
        /// <para>Streaming context</para>
        /// </param>
        public EventHandlerBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
			m_sTableName = "EVENTHANDLER";
			this.KeyColumns.Add(new DBRef("EVENTHANDLER", "HANDLERKEY"));
			this.IDColumns.Add(new DBRef("EVENTHANDLER", "EVENTKEY"));
			this.IDColumns.Add(new DBRef("EVENTHANDLER", "HANDLERDISPNAME"));
			this.ParentLinkages.Add(new DBParentLinkage( "EVENTKEY", "EVENTKEY", "HANSENEVENT"));

			//In case default is used when new fields are added.
			this.SetDefaultValues();
        }

        #endregion

        #region Methods




        #endregion

        #region Properties

        public virtual System.Boolean Active
        {
            get
            {
                if ( CanAutoLoad ("ACTIVE") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.ACTIVE == "Y";
            }
			set
			{
				if ( CanAutoLoad ("ACTIVE") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.ACTIVE != (value ? "Y" : "N") )
                {
                    _eventHandlerBaseData.SetDirty("ACTIVE");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("ACTIVE");
                    _eventHandlerBaseData.ACTIVE="N";
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("ACTIVE");
                    _eventHandlerBaseData.ACTIVE=value ? "Y" : "N";
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("ACTIVE", _eventHandlerBaseData.ACTIVE);
                }
			}
        }

        public virtual System.String ActualNamespace
        {
            get
            {
                if ( CanAutoLoad ("NAMESPACE") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.NAMESPACE;
            }
			set
			{
				if ( CanAutoLoad ("NAMESPACE") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.NAMESPACE != value )
                {
                    _eventHandlerBaseData.SetDirty("NAMESPACE");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("NAMESPACE");
                    _eventHandlerBaseData.NAMESPACE=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("NAMESPACE");
                    _eventHandlerBaseData.NAMESPACE=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("NAMESPACE", _eventHandlerBaseData.NAMESPACE);
                }
			}
        }

        public virtual System.String Comments
        {
            get
            {
                if ( CanAutoLoad ("HTMLCOMMENTS") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.HTMLCOMMENTS;
            }
			set
			{
				if ( CanAutoLoad ("HTMLCOMMENTS") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.HTMLCOMMENTS != value )
                {
                    _eventHandlerBaseData.SetDirty("HTMLCOMMENTS");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("HTMLCOMMENTS");
                    _eventHandlerBaseData.HTMLCOMMENTS=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("HTMLCOMMENTS");
                    _eventHandlerBaseData.HTMLCOMMENTS=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("HTMLCOMMENTS", _eventHandlerBaseData.HTMLCOMMENTS);
                }
			}
        }


        public virtual Welririx.CRM.IDetailPageCollection DetailPageEventHandler
        {
            get
            {
                IComponent kid;
                Result result = GetChild("Welririx.CRM.DetailPageCollection", "DetailPageEventHandler", out kid);

                //If the child is newly created, then we need to add the foreign key column
                if(result[0].Code == 30)
                {
                    ((Welririx.CRM.IDetailPageCollectionBase)kid).EventHandler=this._eventHandlerBaseData.HANDLERKEY;
                }

                return (Welririx.CRM.IDetailPageCollection)kid;
            }
        }

        public virtual System.String DllName
        {
            get
            {
                if ( CanAutoLoad ("DLLNAME") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.DLLNAME;
            }
			set
			{
				if ( CanAutoLoad ("DLLNAME") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.DLLNAME != value )
                {
                    _eventHandlerBaseData.SetDirty("DLLNAME");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("DLLNAME");
                    _eventHandlerBaseData.DLLNAME=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("DLLNAME");
                    _eventHandlerBaseData.DLLNAME=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("DLLNAME", _eventHandlerBaseData.DLLNAME);
                }
			}
        }

        public virtual System.String DllVersion
        {
            get
            {
                if ( CanAutoLoad ("DLLVERSION") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.DLLVERSION;
            }
			set
			{
				if ( CanAutoLoad ("DLLVERSION") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.DLLVERSION != value )
                {
                    _eventHandlerBaseData.SetDirty("DLLVERSION");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("DLLVERSION");
                    _eventHandlerBaseData.DLLVERSION=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("DLLVERSION");
                    _eventHandlerBaseData.DLLVERSION=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("DLLVERSION", _eventHandlerBaseData.DLLVERSION);
                }
			}
        }

        public virtual Welririx.Core.IWelririxEvent Event
        {
            get
            {
                if ( CanAutoLoad ( "EVENTKEY" ))
                {
                    this.LoadByKey();
                }
                Result childResult = null;
                IComponent child=null;
                if(_eventHandlerBaseData.EVENTKEY == NullDefault.IntDefault)
                {
                    _eventHandlerBaseData.EVENTKEY = 1;
                    _eventHandlerBaseData.SetNotNull("EVENTKEY");
                }
                childResult = GetChild("Welririx.Core.WelririxEvent", "Event", ref child, true);

                if(childResult[0].Code == 30)
                {
                    ((Welririx.Core.IWelririxEventBase)child).EventKey=_eventHandlerBaseData.EVENTKEY;
                }
                else if(child!=null)
                {
                    _eventHandlerBaseData.EVENTKEY = ((Welririx.Core.IWelririxEventBase)child).EventKey;
                    InternalOnPropertyChanged("EVENTKEY", _eventHandlerBaseData.EVENTKEY);
                }

                return (Welririx.Core.IWelririxEvent)child;
            }
			set
			{
				if ( CanAutoLoad ( "EVENTKEY" ))
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if( (value==null && _eventHandlerBaseData.EVENTKEY != NullDefault.IntDefault) ||
				     (value != null && _eventHandlerBaseData.EVENTKEY != ((Welririx.Core.IWelririxEventBase)value).EventKey))
                {
                    _eventHandlerBaseData.SetDirty("EVENTKEY");
                    dirtyRaised = true;
                    IsValid = false;

                    if(IsEmptyValue(value))
                    {
                        this.HandlerKey=NullDefault.IntDefault;
                    }
                }
                if(value==null ||
                    ((Welririx.Core.IWelririxEventBase)value).EventKey == 0)
                {
                    this.RemoveChild("Welririx.Core.WelririxEvent","Event");
                    _eventHandlerBaseData.EVENTKEY = 1;
                }
                else
                {
                   this.SetChild("Welririx.Core.WelririxEvent","Event",(IComponent)value);
                    _eventHandlerBaseData.EVENTKEY=((Welririx.Core.IWelririxEventBase)value).EventKey;
                }
                _eventHandlerBaseData.SetNotNull("EVENTKEY");

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("EVENTKEY", _eventHandlerBaseData.EVENTKEY);
                }
			}
        }

        public virtual System.Int32 ExecOrder
        {
            get
            {
                if ( CanAutoLoad ("EXECORDER") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.EXECORDER;
            }
			set
			{
				if ( CanAutoLoad ("EXECORDER") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.EXECORDER != value )
                {
                    _eventHandlerBaseData.SetDirty("EXECORDER");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("EXECORDER");
                    _eventHandlerBaseData.EXECORDER=NullDefault.IntDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("EXECORDER");
                    _eventHandlerBaseData.EXECORDER=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("EXECORDER", _eventHandlerBaseData.EXECORDER);
                }
			}
        }

        public virtual System.String ExtraDLLsToInclude
        {
            get
            {
                if ( CanAutoLoad ("EXTDLLS") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.EXTDLLS;
            }
			set
			{
				if ( CanAutoLoad ("EXTDLLS") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.EXTDLLS != value )
                {
                    _eventHandlerBaseData.SetDirty("EXTDLLS");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("EXTDLLS");
                    _eventHandlerBaseData.EXTDLLS=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("EXTDLLS");
                    _eventHandlerBaseData.EXTDLLS=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("EXTDLLS", _eventHandlerBaseData.EXTDLLS);
                }
			}
        }

        public virtual System.String HandlerClassName
        {
            get
            {
                if ( CanAutoLoad ("CLASSNAME") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.CLASSNAME;
            }
			set
			{
				if ( CanAutoLoad ("CLASSNAME") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.CLASSNAME != value )
                {
                    _eventHandlerBaseData.SetDirty("CLASSNAME");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("CLASSNAME");
                    _eventHandlerBaseData.CLASSNAME=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("CLASSNAME");
                    _eventHandlerBaseData.CLASSNAME=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("CLASSNAME", _eventHandlerBaseData.CLASSNAME);
                }
			}
        }

        public virtual System.String HandlerDisplayName
        {
            get
            {
                if ( CanAutoLoad ("HANDLERDISPNAME") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.HANDLERDISPNAME;
            }
			set
			{
				if ( CanAutoLoad ("HANDLERDISPNAME") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.HANDLERDISPNAME != value )
                {
                    _eventHandlerBaseData.SetDirty("HANDLERDISPNAME");
                    dirtyRaised = true;
                    IsValid = false;

                    if(IsEmptyValue(value))
                    {
                        this.HandlerKey=NullDefault.IntDefault;
                    }
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("HANDLERDISPNAME");
                    _eventHandlerBaseData.HANDLERDISPNAME=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("HANDLERDISPNAME");
                    _eventHandlerBaseData.HANDLERDISPNAME=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("HANDLERDISPNAME", _eventHandlerBaseData.HANDLERDISPNAME);
                }
			}
        }

        public virtual System.Int32 HandlerKey
        {
            get
            {

                return _eventHandlerBaseData.HANDLERKEY;
            }
			set
			{

					bool notify = false;
				    bool dirtyRaised = false;
                if ( _eventHandlerBaseData.HANDLERKEY != value )
                {
                    _eventHandlerBaseData.SetDirty("HANDLERKEY");
                    dirtyRaised = true;
                    IsValid = false;
                    IsLoaded = false;
                    notify = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("HANDLERKEY");
                    _eventHandlerBaseData.HANDLERKEY=NullDefault.IntDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("HANDLERKEY");
                    _eventHandlerBaseData.HANDLERKEY=value ;
                }
					if ( notify )
					{
						NotifyParent();
					}

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("HANDLERKEY", _eventHandlerBaseData.HANDLERKEY);
                }
			}
        }

        public virtual System.String MethodName
        {
            get
            {
                if ( CanAutoLoad ("METHODNAME") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.METHODNAME;
            }
			set
			{
				if ( CanAutoLoad ("METHODNAME") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.METHODNAME != value )
                {
                    _eventHandlerBaseData.SetDirty("METHODNAME");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("METHODNAME");
                    _eventHandlerBaseData.METHODNAME=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("METHODNAME");
                    _eventHandlerBaseData.METHODNAME=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("METHODNAME", _eventHandlerBaseData.METHODNAME);
                }
			}
        }

        public virtual System.String SourceCode
        {
            get
            {
                if ( CanAutoLoad ("SOURCECODE") )
                {
                    this.LoadByKey();
                }
                return _eventHandlerBaseData.SOURCECODE;
            }
			set
			{
				if ( CanAutoLoad ("SOURCECODE") )
				{
				    this.LoadByKey();
				}
                bool dirtyRaised = false;
                if ( _eventHandlerBaseData.SOURCECODE != value )
                {
                    _eventHandlerBaseData.SetDirty("SOURCECODE");
                    dirtyRaised = true;
                }
                if(Component.IsEmptyValue(value))
                {
                    _eventHandlerBaseData.SetNull("SOURCECODE");
                    _eventHandlerBaseData.SOURCECODE=NullDefault.StringDefault;
                }
                else
                {
                    _eventHandlerBaseData.SetNotNull("SOURCECODE");
                    _eventHandlerBaseData.SOURCECODE=value ;
                }

                if ( dirtyRaised )
                {
                    InternalOnPropertyChanged("SOURCECODE", _eventHandlerBaseData.SOURCECODE);
                }
			}
        }


        public virtual Welririx.MeterManagement.Water.IReadingReviewSetupCollection UponAdditionalReadApproval
        {
            get
            {
                IComponent kid;
                Result result = GetChild("Welririx.MeterManagement.Water.ReadingReviewSetupCollection", "UponAdditionalReadApproval", out kid);

                //If the child is newly created, then we need to add the foreign key column
                if(result[0].Code == 30)
                {
                    ((Welririx.MeterManagement.Water.IReadingReviewSetupCollectionBase)kid).UponAdditionalReadApproval=this._eventHandlerBaseData.HANDLERKEY;
                }

                return (Welririx.MeterManagement.Water.IReadingReviewSetupCollection)kid;
            }
        }

        public override string SystemLicense
        {
            get
            {
                return String.Empty;
            }
        }

        [ClientVisibility(ClientVisibility.VisibilityLevel.ClientVisible)]
        public override IComponentData UnderlyingDataStore
        {
            get
            {
                return this._eventHandlerBaseData;
            }
        }

        #endregion

        #region Overridden Functions

        protected override Result CheckAllRequired()
        {
            Result result = Result.Success;
            Result localResult = Result.Success;

            result = base.CheckAllRequired();

            // check that the key and id fields are not null fields before save
            if (IsNull("HANDLERKEY") && this.ComponentStatus != ComponentProcessStatus.Delete) result=result.Add(new Result(3540002, ResultSeverity.Error, this.LoadLocalString("Component_ErrorRequired", new string[] { "HandlerKey" , "EventHandler" })));

            return result;
        }

        protected override Result CheckChildrenInDatabase()
        {
            Result result = Result.Success;
            Result localResult = Result.Success;

            // children to check in database
            // make sure the foreign keys are still valid in the database
            result = base.CheckChildrenInDatabase();
            if(Event != null)
            {
                localResult = ((IComponent)Event).CheckInDatabase();
                if(!localResult.IsSuccess)
                {
                    result = result.Add(new Result(3540001, ResultSeverity.Error,this.LoadLocalString("Component_ErrorInvalidRecord", new string[] { "Event"})));
                    result = result.Add(localResult);
                }
                else if (this.IsDirty("EVENTKEY") &&
                         !((IComponent)Event).IsEffective &&
                         ((IReadOnlyComponent)Event).IsLoaded)
                {
                    result = result.Add(new Result(2029, ResultSeverity.Error, this.LoadLocalString("Component_ErrorNotEffective", new string[] { "Event" })));
                }
                else
                {
                    this.Event = this.Event;
                }
            }

            return result;
        }

        public override Object GetDataValue(string name)
        {
            object result =null;

            switch(name.ToUpper())
            {
                case "ACTIVE":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.ACTIVE;
                    break;
                case "ADDBY":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.ADDBY;
                    break;
                case "ADDDTTM":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.ADDDTTM;
                    break;
                case "CLASSNAME":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.CLASSNAME;
                    break;
                case "DLLNAME":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.DLLNAME;
                    break;
                case "DLLVERSION":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.DLLVERSION;
                    break;
                case "EVENTKEY":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.EVENTKEY;
                    break;
                case "EXECORDER":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.EXECORDER;
                    break;
                case "EXTDLLS":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.EXTDLLS;
                    break;
                case "HANDLERDISPNAME":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.HANDLERDISPNAME;
                    break;
                case "HANDLERKEY":
                    result=this._eventHandlerBaseData.HANDLERKEY;
                    break;
                case "HTMLCOMMENTS":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.HTMLCOMMENTS;
                    break;
                case "HTMLCOMMENTS_SEARCH":
                    result=this._eventHandlerBaseData.HTMLCOMMENTS_SEARCH;
                    break;
                case "METHODNAME":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.METHODNAME;
                    break;
                case "MODBY":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.MODBY;
                    break;
                case "MODDTTM":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.MODDTTM;
                    break;
                case "NAMESPACE":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.NAMESPACE;
                    break;
                case "SOURCECODE":
                    if ( CanAutoLoad(name))
                    {
                        LoadByKey();
                    }
                    result=this._eventHandlerBaseData.SOURCECODE;
                    break;
                default:
                    result=base.GetDataValue(name);
                    break;
            }

            return result;
        }

        public static Result GetFKRelationships(ref RelationPool oFKRelationships)
        {
            Result result = Result.Success;

            if (!oFKRelationships.ContainsKey("FK_EVENTHANDLER_EVENT1"))
            {
                CRelation rel = new CRelation();
                rel.Name="FK_EVENTHANDLER_EVENT";
                rel.FromProdFamAndTable="Core.EVENTHANDLER";
                rel.FromKey="EVENTKEY";
                rel.ToProdFamAndTable="Core.HANSENEVENT";
                rel.ToKey="EVENTKEY";
                rel.CommonID= "AssociatedEvents";

                oFKRelationships.Add("FK_EVENTHANDLER_EVENT1", rel);
            }

			return result;
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            Result result = Result.Success;
            if (m_SchemaTable == null)
            {
                lock (m_SchemaTableSync)
                {
                    if (m_SchemaTable == null)
                    {
                        oTable = new SchemaTable();
                        oTable.Name = "EVENTHANDLER";
                        oTable.Owner = "Core";
                        oTable.CommonID = "EventHandler";
                        oTable.ProductFamily = "Core";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Core.EventHandler";

                        oTable.TableType = TableType.StandardImportExport | TableType.Dynamic;

                SchemaColumn ACTIVE = new SchemaColumn();
                ACTIVE.Name                    = "ACTIVE";
                ACTIVE.CommonID                = "Active";
                ACTIVE.DataType                = "V";
                ACTIVE.ParentObject            = oTable;
                ACTIVE.Length                  = 1;
                ACTIVE.UseSearchOrder          = 0;
                ACTIVE.ShowSearchOrder         = 0;
                ACTIVE.DefaultValue            = "N";
                ACTIVE.HasCheckConstraint      = true;
                oTable.Columns.Add("ACTIVE",    ACTIVE);

                SchemaColumn NAMESPACE = new SchemaColumn();
                NAMESPACE.Name                    = "NAMESPACE";
                NAMESPACE.CommonID                = "ActualNamespace";
                NAMESPACE.DataType                = "V";
                NAMESPACE.ParentObject            = oTable;
                NAMESPACE.Length                  = 300;
                NAMESPACE.UseSearchOrder          = 0;
                NAMESPACE.ShowSearchOrder         = 0;
                NAMESPACE.DefaultValue            = "";
                NAMESPACE.HasCheckConstraint      = false;
                oTable.Columns.Add("NAMESPACE",    NAMESPACE);

                SchemaColumn ADDBY = new SchemaColumn();
                ADDBY.Name                    = "ADDBY";
                ADDBY.CommonID                = "AddedBy";
                ADDBY.DataType                = "V";
                ADDBY.ParentObject            = oTable;
                ADDBY.Length                  = 30;
                ADDBY.UseSearchOrder          = 0;
                ADDBY.ShowSearchOrder         = 0;
                ADDBY.DefaultValue            = "";
                ADDBY.HasCheckConstraint      = false;
                oTable.Columns.Add("ADDBY",    ADDBY);

                SchemaColumn ADDDTTM = new SchemaColumn();
                ADDDTTM.Name                    = "ADDDTTM";
                ADDDTTM.CommonID                = "AddedDateTime";
                ADDDTTM.DataType                = "T";
                ADDDTTM.ParentObject            = oTable;
                ADDDTTM.Length                  = 0;
                ADDDTTM.UseSearchOrder          = 0;
                ADDDTTM.ShowSearchOrder         = 0;
                ADDDTTM.DefaultValue            = "GETDATE()";
                ADDDTTM.HasCheckConstraint      = false;
                oTable.Columns.Add("ADDDTTM",    ADDDTTM);

                SchemaColumn HTMLCOMMENTS = new SchemaColumn();
                HTMLCOMMENTS.Name                    = "HTMLCOMMENTS";
                HTMLCOMMENTS.CommonID                = "Comments";
                HTMLCOMMENTS.DataType                = "L";
                HTMLCOMMENTS.ParentObject            = oTable;
                HTMLCOMMENTS.Length                  = 0;
                HTMLCOMMENTS.UseSearchOrder          = 0;
                HTMLCOMMENTS.ShowSearchOrder         = 0;
                HTMLCOMMENTS.DefaultValue            = "";
                HTMLCOMMENTS.HasCheckConstraint      = false;
                oTable.Columns.Add("HTMLCOMMENTS",    HTMLCOMMENTS);

                SchemaColumn HTMLCOMMENTS_SEARCH = new SchemaColumn();
                HTMLCOMMENTS_SEARCH.Name                    = "HTMLCOMMENTS_SEARCH";
                HTMLCOMMENTS_SEARCH.CommonID                = "";
                HTMLCOMMENTS_SEARCH.DataType                = "V";
                HTMLCOMMENTS_SEARCH.ParentObject            = oTable;
                HTMLCOMMENTS_SEARCH.Length                  = 2000;
                HTMLCOMMENTS_SEARCH.UseSearchOrder          = 0;
                HTMLCOMMENTS_SEARCH.ShowSearchOrder         = 0;
                HTMLCOMMENTS_SEARCH.DefaultValue            = "";
                HTMLCOMMENTS_SEARCH.HasCheckConstraint      = false;
                oTable.Columns.Add("HTMLCOMMENTS_SEARCH",    HTMLCOMMENTS_SEARCH);

                SchemaColumn DLLNAME = new SchemaColumn();
                DLLNAME.Name                    = "DLLNAME";
                DLLNAME.CommonID                = "DllName";
                DLLNAME.DataType                = "V";
                DLLNAME.ParentObject            = oTable;
                DLLNAME.Length                  = 150;
                DLLNAME.UseSearchOrder          = 0;
                DLLNAME.ShowSearchOrder         = 0;
                DLLNAME.DefaultValue            = "";
                DLLNAME.HasCheckConstraint      = false;
                oTable.Columns.Add("DLLNAME",    DLLNAME);

                SchemaColumn DLLVERSION = new SchemaColumn();
                DLLVERSION.Name                    = "DLLVERSION";
                DLLVERSION.CommonID                = "DllVersion";
                DLLVERSION.DataType                = "V";
                DLLVERSION.ParentObject            = oTable;
                DLLVERSION.Length                  = 20;
                DLLVERSION.UseSearchOrder          = 0;
                DLLVERSION.ShowSearchOrder         = 0;
                DLLVERSION.DefaultValue            = "";
                DLLVERSION.HasCheckConstraint      = false;
                oTable.Columns.Add("DLLVERSION",    DLLVERSION);

                SchemaColumn EVENTKEY = new SchemaColumn();
                EVENTKEY.Name                    = "EVENTKEY";
                EVENTKEY.CommonID                = "Event";
                EVENTKEY.DataType                = "I";
                EVENTKEY.ParentObject            = oTable;
                EVENTKEY.Length                  = 0;
                EVENTKEY.UseSearchOrder          = 0;
                EVENTKEY.ShowSearchOrder         = 0;
                EVENTKEY.DefaultValue            = "1";
                EVENTKEY.HasCheckConstraint      = false;
                EVENTKEY.FKey                    = "Core.HANSENEVENT";
				EVENTKEY.FKeyAsCommonID          = "Core.WelririxEvent";
				EVENTKEY.FKeyColName             = "EVENTKEY";
				EVENTKEY.Key     = "UNIQUE";  oTable.UniqueConstraintColl.Add("Event");
                oTable.Columns.Add("EVENTKEY",    EVENTKEY);

                SchemaColumn EXECORDER = new SchemaColumn();
                EXECORDER.Name                    = "EXECORDER";
                EXECORDER.CommonID                = "ExecOrder";
                EXECORDER.DataType                = "I";
                EXECORDER.ParentObject            = oTable;
                EXECORDER.Length                  = 0;
                EXECORDER.UseSearchOrder          = 0;
                EXECORDER.ShowSearchOrder         = 0;
                EXECORDER.DefaultValue            = "";
                EXECORDER.HasCheckConstraint      = false;
                oTable.Columns.Add("EXECORDER",    EXECORDER);

                SchemaColumn EXTDLLS = new SchemaColumn();
                EXTDLLS.Name                    = "EXTDLLS";
                EXTDLLS.CommonID                = "ExtraDLLsToInclude";
                EXTDLLS.DataType                = "V";
                EXTDLLS.ParentObject            = oTable;
                EXTDLLS.Length                  = 1000;
                EXTDLLS.UseSearchOrder          = 0;
                EXTDLLS.ShowSearchOrder         = 0;
                EXTDLLS.DefaultValue            = "";
                EXTDLLS.HasCheckConstraint      = false;
                oTable.Columns.Add("EXTDLLS",    EXTDLLS);

                SchemaColumn CLASSNAME = new SchemaColumn();
                CLASSNAME.Name                    = "CLASSNAME";
                CLASSNAME.CommonID                = "HandlerClassName";
                CLASSNAME.DataType                = "V";
                CLASSNAME.ParentObject            = oTable;
                CLASSNAME.Length                  = 128;
                CLASSNAME.UseSearchOrder          = 0;
                CLASSNAME.ShowSearchOrder         = 0;
                CLASSNAME.DefaultValue            = "";
                CLASSNAME.HasCheckConstraint      = false;
                oTable.Columns.Add("CLASSNAME",    CLASSNAME);

                SchemaColumn HANDLERDISPNAME = new SchemaColumn();
                HANDLERDISPNAME.Name                    = "HANDLERDISPNAME";
                HANDLERDISPNAME.CommonID                = "HandlerDisplayName";
                HANDLERDISPNAME.DataType                = "V";
                HANDLERDISPNAME.ParentObject            = oTable;
                HANDLERDISPNAME.Length                  = 40;
                HANDLERDISPNAME.UseSearchOrder          = 0;
                HANDLERDISPNAME.ShowSearchOrder         = 0;
                HANDLERDISPNAME.DefaultValue            = "";
                HANDLERDISPNAME.HasCheckConstraint      = false;
				HANDLERDISPNAME.Key     = "UNIQUE";  oTable.UniqueConstraintColl.Add("HandlerDisplayName");
                oTable.Columns.Add("HANDLERDISPNAME",    HANDLERDISPNAME);

                SchemaColumn HANDLERKEY = new SchemaColumn();
                HANDLERKEY.Name                    = "HANDLERKEY";
                HANDLERKEY.CommonID                = "HandlerKey";
                HANDLERKEY.DataType                = "I";
                HANDLERKEY.ParentObject            = oTable;
                HANDLERKEY.Length                  = 0;
                HANDLERKEY.UseSearchOrder          = 0;
                HANDLERKEY.ShowSearchOrder         = 0;
                HANDLERKEY.DefaultValue            = "";
                HANDLERKEY.HasCheckConstraint      = false;
				HANDLERKEY.Key     = "PRIMARY"; oTable.PrimaryKeyColl.Add("HANDLERKEY");
				HANDLERKEY.RefTable= "ZEQ_EVENTHANDLER";
                oTable.Columns.Add("HANDLERKEY",    HANDLERKEY);

                SchemaColumn MODBY = new SchemaColumn();
                MODBY.Name                    = "MODBY";
                MODBY.CommonID                = "LastModifiedBy";
                MODBY.DataType                = "V";
                MODBY.ParentObject            = oTable;
                MODBY.Length                  = 30;
                MODBY.UseSearchOrder          = 0;
                MODBY.ShowSearchOrder         = 0;
                MODBY.DefaultValue            = "";
                MODBY.HasCheckConstraint      = false;
                oTable.Columns.Add("MODBY",    MODBY);

                SchemaColumn MODDTTM = new SchemaColumn();
                MODDTTM.Name                    = "MODDTTM";
                MODDTTM.CommonID                = "LastModifiedDateTime";
                MODDTTM.DataType                = "T";
                MODDTTM.ParentObject            = oTable;
                MODDTTM.Length                  = 0;
                MODDTTM.UseSearchOrder          = 0;
                MODDTTM.ShowSearchOrder         = 0;
                MODDTTM.DefaultValue            = "";
                MODDTTM.HasCheckConstraint      = false;
                oTable.Columns.Add("MODDTTM",    MODDTTM);

                SchemaColumn METHODNAME = new SchemaColumn();
                METHODNAME.Name                    = "METHODNAME";
                METHODNAME.CommonID                = "MethodName";
                METHODNAME.DataType                = "V";
                METHODNAME.ParentObject            = oTable;
                METHODNAME.Length                  = 40;
                METHODNAME.UseSearchOrder          = 0;
                METHODNAME.ShowSearchOrder         = 0;
                METHODNAME.DefaultValue            = "";
                METHODNAME.HasCheckConstraint      = false;
                oTable.Columns.Add("METHODNAME",    METHODNAME);

                SchemaColumn SOURCECODE = new SchemaColumn();
                SOURCECODE.Name                    = "SOURCECODE";
                SOURCECODE.CommonID                = "SourceCode";
                SOURCECODE.DataType                = "N";
                SOURCECODE.ParentObject            = oTable;
                SOURCECODE.Length                  = 2000;
                SOURCECODE.UseSearchOrder          = 0;
                SOURCECODE.ShowSearchOrder         = 0;
                SOURCECODE.DefaultValue            = "";
                SOURCECODE.HasCheckConstraint      = false;
                oTable.Columns.Add("SOURCECODE",    SOURCECODE);
                        m_SchemaTable = oTable;
                    }
                }
            }

            oTable = m_SchemaTable;

            return result;
        }

        public static string GetTableNameOfChildCollection(string sFKCommonID)
        {
            if( sFKCommonID.CompareTo("DetailPageEventHandler") == 0 ) return "CRM.DetailPage";
            if( sFKCommonID.CompareTo("UponAdditionalReadApproval") == 0 ) return "MeterManagement.Water.ReadingReviewSetup";
            return null;
        }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            Result result = Result.Success;
            oTable = null;

            result=GetSchemaTable(out oTable);
            if(result.IsSuccess)
            {
                result = AppendParentClassColumnsToSchema(ref oTable);   
            }

            return result;
        }

        public override Result SetDataValue(string name, object value)
        {
            Result result = Result.Success;
            switch(name.ToUpper())
            {
                case "ACTIVE":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.ACTIVE)
						{
							this._eventHandlerBaseData.SetDirty("ACTIVE");
							this._eventHandlerBaseData.ACTIVE = (System.String)value;
							InternalOnPropertyChanged("ACTIVE", this._eventHandlerBaseData.ACTIVE);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("ACTIVE");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("ACTIVE");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "ADDBY":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.ADDBY)
						{
							this._eventHandlerBaseData.SetDirty("ADDBY");
							this._eventHandlerBaseData.ADDBY = (System.String)value;
							InternalOnPropertyChanged("ADDBY", this._eventHandlerBaseData.ADDBY);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("ADDBY");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("ADDBY");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "ADDDTTM":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.DateTime)
                    {
                        if((System.DateTime)value != this._eventHandlerBaseData.ADDDTTM)
						{
							this._eventHandlerBaseData.SetDirty("ADDDTTM");
							this._eventHandlerBaseData.ADDDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("ADDDTTM", this._eventHandlerBaseData.ADDDTTM);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("ADDDTTM");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("ADDDTTM");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.DateTime", Convert.ToString(value)}));
                    }

                    break;


                case "CLASSNAME":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.CLASSNAME)
						{
							this._eventHandlerBaseData.SetDirty("CLASSNAME");
							this._eventHandlerBaseData.CLASSNAME = (System.String)value;
							InternalOnPropertyChanged("CLASSNAME", this._eventHandlerBaseData.CLASSNAME);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("CLASSNAME");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("CLASSNAME");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "DLLNAME":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.DLLNAME)
						{
							this._eventHandlerBaseData.SetDirty("DLLNAME");
							this._eventHandlerBaseData.DLLNAME = (System.String)value;
							InternalOnPropertyChanged("DLLNAME", this._eventHandlerBaseData.DLLNAME);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("DLLNAME");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("DLLNAME");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "DLLVERSION":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.DLLVERSION)
						{
							this._eventHandlerBaseData.SetDirty("DLLVERSION");
							this._eventHandlerBaseData.DLLVERSION = (System.String)value;
							InternalOnPropertyChanged("DLLVERSION", this._eventHandlerBaseData.DLLVERSION);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("DLLVERSION");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("DLLVERSION");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "EVENTKEY":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.Int32)
                    {
                        if((System.Int32)value != this._eventHandlerBaseData.EVENTKEY)
						{
							this._eventHandlerBaseData.SetDirty("EVENTKEY");
                            IsValid = false;
							this._eventHandlerBaseData.EVENTKEY = (System.Int32)value;
							InternalOnPropertyChanged("EVENTKEY", this._eventHandlerBaseData.EVENTKEY);

							if(IsEmptyValue(value))
							{
								this.SetDataValue("HANDLERKEY", NullDefault.IntDefault);
							}
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("EVENTKEY");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("EVENTKEY");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.Int32", Convert.ToString(value)}));
                    }

                    break;


                case "EXECORDER":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.Int32)
                    {
                        if((System.Int32)value != this._eventHandlerBaseData.EXECORDER)
						{
							this._eventHandlerBaseData.SetDirty("EXECORDER");
							this._eventHandlerBaseData.EXECORDER = (System.Int32)value;
							InternalOnPropertyChanged("EXECORDER", this._eventHandlerBaseData.EXECORDER);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("EXECORDER");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("EXECORDER");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.Int32", Convert.ToString(value)}));
                    }

                    break;


                case "EXTDLLS":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.EXTDLLS)
						{
							this._eventHandlerBaseData.SetDirty("EXTDLLS");
							this._eventHandlerBaseData.EXTDLLS = (System.String)value;
							InternalOnPropertyChanged("EXTDLLS", this._eventHandlerBaseData.EXTDLLS);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("EXTDLLS");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("EXTDLLS");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "HANDLERDISPNAME":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.HANDLERDISPNAME)
						{
							this._eventHandlerBaseData.SetDirty("HANDLERDISPNAME");
                            IsValid = false;
							this._eventHandlerBaseData.HANDLERDISPNAME = (System.String)value;
							InternalOnPropertyChanged("HANDLERDISPNAME", this._eventHandlerBaseData.HANDLERDISPNAME);

							if(IsEmptyValue(value))
							{
								this.SetDataValue("HANDLERKEY", NullDefault.IntDefault);
							}
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("HANDLERDISPNAME");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("HANDLERDISPNAME");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "HANDLERKEY":

                    if(value is System.Int32)
                    {
                        if((System.Int32)value != this._eventHandlerBaseData.HANDLERKEY)
						{
							bool notify = false;

							this._eventHandlerBaseData.SetDirty("HANDLERKEY");
                            IsValid = false;
                            IsLoaded = false;
							this._eventHandlerBaseData.HANDLERKEY = (System.Int32)value;
                            notify=true;
							if( notify )
							{
								NotifyParent();
							}
							InternalOnPropertyChanged("HANDLERKEY", this._eventHandlerBaseData.HANDLERKEY);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("HANDLERKEY");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("HANDLERKEY");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.Int32", Convert.ToString(value)}));
                    }

                    break;


                case "HTMLCOMMENTS":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.HTMLCOMMENTS)
						{
							this._eventHandlerBaseData.SetDirty("HTMLCOMMENTS");
							this._eventHandlerBaseData.HTMLCOMMENTS = (System.String)value;
							InternalOnPropertyChanged("HTMLCOMMENTS", this._eventHandlerBaseData.HTMLCOMMENTS);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("HTMLCOMMENTS");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("HTMLCOMMENTS");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "HTMLCOMMENTS_SEARCH":
                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.HTMLCOMMENTS_SEARCH)
						{
							this._eventHandlerBaseData.SetDirty("HTMLCOMMENTS_SEARCH");
							this._eventHandlerBaseData.HTMLCOMMENTS_SEARCH = (System.String)value;
							InternalOnPropertyChanged("HTMLCOMMENTS_SEARCH", this._eventHandlerBaseData.HTMLCOMMENTS_SEARCH);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("HTMLCOMMENTS_SEARCH");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("HTMLCOMMENTS_SEARCH");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "METHODNAME":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.METHODNAME)
						{
							this._eventHandlerBaseData.SetDirty("METHODNAME");
							this._eventHandlerBaseData.METHODNAME = (System.String)value;
							InternalOnPropertyChanged("METHODNAME", this._eventHandlerBaseData.METHODNAME);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("METHODNAME");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("METHODNAME");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "MODBY":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.MODBY)
						{
							this._eventHandlerBaseData.SetDirty("MODBY");
							this._eventHandlerBaseData.MODBY = (System.String)value;
							InternalOnPropertyChanged("MODBY", this._eventHandlerBaseData.MODBY);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("MODBY");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("MODBY");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "MODDTTM":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.DateTime)
                    {
                        if((System.DateTime)value != this._eventHandlerBaseData.MODDTTM)
						{
							this._eventHandlerBaseData.SetDirty("MODDTTM");
							this._eventHandlerBaseData.MODDTTM = (System.DateTime)value;
							InternalOnPropertyChanged("MODDTTM", this._eventHandlerBaseData.MODDTTM);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("MODDTTM");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("MODDTTM");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.DateTime", Convert.ToString(value)}));
                    }

                    break;


                case "NAMESPACE":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.NAMESPACE)
						{
							this._eventHandlerBaseData.SetDirty("NAMESPACE");
							this._eventHandlerBaseData.NAMESPACE = (System.String)value;
							InternalOnPropertyChanged("NAMESPACE", this._eventHandlerBaseData.NAMESPACE);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("NAMESPACE");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("NAMESPACE");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


                case "SOURCECODE":
                    if ( CanAutoLoad (name) )
                    {
                        this.LoadByKey();
                    }

                    if(value is System.String)
                    {
                        if((System.String)value != this._eventHandlerBaseData.SOURCECODE)
						{
							this._eventHandlerBaseData.SetDirty("SOURCECODE");
							this._eventHandlerBaseData.SOURCECODE = (System.String)value;
							InternalOnPropertyChanged("SOURCECODE", this._eventHandlerBaseData.SOURCECODE);
						}
                        if(Component.IsEmptyValue(value))
                        {

                            this._eventHandlerBaseData.SetNull("SOURCECODE");

                        }
                        else
                        {
                            this._eventHandlerBaseData.SetNotNull("SOURCECODE");
                        }
					}
                    else
                    {
                        result = new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Warning, this.LoadLocalString("Component_ErrorInvalidValue", new string[]{name, "System.String", Convert.ToString(value)}));
                    }

                    break;


            default:
                result = base.SetDataValue(name, value);
                break;
            }

            return result;
        }

        public override void  SetDefaultValues()
        {
            this._eventHandlerBaseData.ACTIVE = "N";
			this._eventHandlerBaseData.ADDBY = NullDefault.StringDefault;
			this._eventHandlerBaseData.ADDDTTM = NullDefault.DateTimeDefault;
			this._eventHandlerBaseData.CLASSNAME = NullDefault.StringDefault;
			this._eventHandlerBaseData.DLLNAME = NullDefault.StringDefault;
			this._eventHandlerBaseData.DLLVERSION = NullDefault.StringDefault;
			this._eventHandlerBaseData.EVENTKEY = NullDefault.IntDefault;
			this._eventHandlerBaseData.EXECORDER = NullDefault.IntDefault;
			this._eventHandlerBaseData.EXTDLLS = NullDefault.StringDefault;
			this._eventHandlerBaseData.HANDLERDISPNAME = NullDefault.StringDefault;
			this._eventHandlerBaseData.HANDLERKEY = NullDefault.IntDefault;
			this._eventHandlerBaseData.HTMLCOMMENTS = NullDefault.StringDefault;
			this._eventHandlerBaseData.METHODNAME = NullDefault.StringDefault;
			this._eventHandlerBaseData.MODBY = NullDefault.StringDefault;
			this._eventHandlerBaseData.MODDTTM = NullDefault.DateTimeDefault;
			this._eventHandlerBaseData.NAMESPACE = NullDefault.StringDefault;
			this._eventHandlerBaseData.SOURCECODE = NullDefault.StringDefault;
            base.SetDefaultValues();
        }

        #endregion

#region EventHandlerBaseData

/// <summary>
/// Holds the data for this component. This allows for it to be easily reset to its original values.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("Example Code Generator Rev 8.4.0.0", "8.4.0.0")]
public class EventHandlerBaseData : ComponentData<EventHandlerBaseData>
{
    public System.String ACTIVE;
    public System.String ADDBY;
    public System.DateTime ADDDTTM;
    public System.String CLASSNAME;
    public System.String DLLNAME;
    public System.String DLLVERSION;
    public System.Int32 EVENTKEY;
    public System.Int32 EXECORDER;
    public System.String EXTDLLS;
    public System.String HANDLERDISPNAME;
    public System.Int32 HANDLERKEY;
    public System.String HTMLCOMMENTS;
    public System.String HTMLCOMMENTS_SEARCH;
    public System.String METHODNAME;
    public System.String MODBY;
    public System.DateTime MODDTTM;
    public System.String NAMESPACE;
    public System.String SOURCECODE;


    public EventHandlerBaseData():base(18)
    {
    }

    public override int GetColumnIndex(string name)
    {
        int result = -1;

        switch(name.ToUpper())
        {
            case "ACTIVE":
                result = 0;
                break;
            case "ADDBY":
                result = 1;
                break;
            case "ADDDTTM":
                result = 2;
                break;
            case "CLASSNAME":
                result = 3;
                break;
            case "DLLNAME":
                result = 4;
                break;
            case "DLLVERSION":
                result = 5;
                break;
            case "EVENTKEY":
                result = 6;
                break;
            case "EXECORDER":
                result = 7;
                break;
            case "EXTDLLS":
                result = 8;
                break;
            case "HANDLERDISPNAME":
                result = 9;
                break;
            case "HANDLERKEY":
                result = 10;
                break;
            case "HTMLCOMMENTS":
                result = 11;
                break;
            case "HTMLCOMMENTS_SEARCH":
                result = 12;
                break;
            case "METHODNAME":
                result = 13;
                break;
            case "MODBY":
                result = 14;
                break;
            case "MODDTTM":
                result = 15;
                break;
            case "NAMESPACE":
                result = 16;
                break;
            case "SOURCECODE":
                result = 17;
                break;
        }

        return result;
    }

    protected override void Copy(EventHandlerBaseData from, EventHandlerBaseData to)
    {
        to.ACTIVE = from.ACTIVE;
        to.ADDBY = from.ADDBY;
        to.ADDDTTM = from.ADDDTTM;
        to.CLASSNAME = from.CLASSNAME;
        to.DLLNAME = from.DLLNAME;
        to.DLLVERSION = from.DLLVERSION;
        to.EVENTKEY = from.EVENTKEY;
        to.EXECORDER = from.EXECORDER;
        to.EXTDLLS = from.EXTDLLS;
        to.HANDLERDISPNAME = from.HANDLERDISPNAME;
        to.HANDLERKEY = from.HANDLERKEY;
        to.HTMLCOMMENTS = from.HTMLCOMMENTS;
        to.HTMLCOMMENTS_SEARCH = from.HTMLCOMMENTS_SEARCH;
        to.METHODNAME = from.METHODNAME;
        to.MODBY = from.MODBY;
        to.MODDTTM = from.MODDTTM;
        to.NAMESPACE = from.NAMESPACE;
        to.SOURCECODE = from.SOURCECODE;
    }
}

        #endregion
    }
}
