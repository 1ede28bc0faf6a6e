namespace Welririx.Core.Business
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Runtime.Serialization;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Data;

	/// <summary>
	/// A business component over one table row. The generated subclass gives its table
	/// (GetTheSchemaTable), its key and ID columns, and its values through GetDataValue and
	/// SetDataValue; this class loads, inserts, updates and deletes the row.
	/// </summary>
	[Serializable]
	public abstract class Component : IComponent, ITransactable, IStateManager, INonValidateComponent
	{
		protected string m_sTableName;
		private readonly List<DBRef> m_KeyColumns = new List<DBRef>();
		private readonly List<DBRef> m_IDColumns = new List<DBRef>();
		private readonly List<DBParentLinkage> m_ParentLinkages = new List<DBParentLinkage>();
		private bool m_IsLoaded;
		private bool m_AutoLoadTried;
		private bool m_Busy;
		private readonly Dictionary<string, IComponent> m_Kids = new Dictionary<string, IComponent>();

		protected Component()
		{
		}

		protected Component(SerializationInfo info, StreamingContext context) : this()
		{
		}

		#region State
		public List<DBRef> KeyColumns { get { return m_KeyColumns; } }
		public List<DBRef> IDColumns { get { return m_IDColumns; } }
		public List<DBParentLinkage> ParentLinkages { get { return m_ParentLinkages; } }

		public bool IsValid { get; protected set; }

		public bool IsLoaded
		{
			get { return m_IsLoaded; }
			protected set
			{
				m_IsLoaded = value;
				m_AutoLoadTried = value;
			}
		}

		/// <summary>The component that holds this one, told when this one's key changes.</summary>
		public IComponent Parent { get; set; }

		public IAccessUser UserInfo { get; set; }

		protected ComponentProcessStatus ComponentStatus { get; private set; }

		/// <summary>Flags that batch work sets to change how saving behaves.</summary>
		public ComponentBatchFlags BatchFlags { get; set; }

		public abstract string SystemLicense { get; }

		/// <summary>A component whose SystemLicense is empty needs no licence; no other is licensed here.</summary>
		public virtual bool IsLicensed
		{
			get { return string.IsNullOrEmpty(SystemLicense); }
		}

		public virtual bool IsEffective
		{
			get { return true; }
		}

		public abstract IComponentData UnderlyingDataStore { get; }

		public IComponentData StateManager
		{
			get { return UnderlyingDataStore; }
		}

		public bool IsDirty()
		{
			return UnderlyingDataStore.IsDirty();
		}

		public bool IsDirty(string column)
		{
			return UnderlyingDataStore.IsDirty(column);
		}

		public bool IsNull(string column)
		{
			return UnderlyingDataStore.IsNull(column);
		}

		/// <summary>The moniker of this component's class.</summary>
		public string MonikerName
		{
			get { return Moniker.GetMonikerName(GetType()); }
		}

		/// <summary>The value of the (first) key column.</summary>
		public object PrimaryKey
		{
			get { return GetDataValue(m_KeyColumns[0].Column); }
			set { SetDataValue(m_KeyColumns[0].Column, value); }
		}

		/// <summary>True for the key of a table's null record, the row that stands for "none".</summary>
		public static bool IsNullRecValue(object value)
		{
			return value is int && (int)value == 0;
		}

		public string ProviderName
		{
			get { return GetProvider().Name; }
		}

		public virtual CDBProvider GetProvider()
		{
			return UserInfo != null ? UserInfo.GetProvider() : ServerApplication.DefaultProvider;
		}

		public static bool IsEmptyValue(object value)
		{
			if (value == null || value is DBNull) return true;
			if (value is string) return ((string)value).Length == 0;
			if (value is int) return (int)value == NullDefault.IntDefault;
			if (value is DateTime) return (DateTime)value == NullDefault.DateTimeDefault;
			return false;
		}
		#endregion

		#region Values
		public virtual object GetDataValue(string name)
		{
			return null;
		}

		public virtual Result SetDataValue(string name, object value)
		{
			return new Result(28012, ResultSeverity.Error, LoadLocalString("Component_ErrorUnknownColumn", name, GetType().Name));
		}

		public virtual void SetDefaultValues()
		{
		}

		/// <summary>Raised when a column's value changes.</summary>
		public event Action<string, object> PropertyChanged;

		protected void InternalOnPropertyChanged(string column, object value)
		{
			UnderlyingDataStore.SetDirty(column);
			IsValid = false;
			if (PropertyChanged != null) PropertyChanged(column, value);
		}

		protected void NotifyParent()
		{
			Component parent = Parent as Component;
			if (parent != null) parent.IsValid = false;
		}

		/// <summary>
		/// True when a getter may load the row first: the component is not loaded, has not
		/// tried yet, is not busy loading or saving, and its key is set.
		/// </summary>
		protected bool CanAutoLoad(string column)
		{
			return !m_IsLoaded && !m_AutoLoadTried && !m_Busy
				&& m_KeyColumns.Count > 0 && m_KeyColumns.All(k => !IsNull(k.Column));
		}

		public string LoadLocalString(string name, params string[] args)
		{
			return LocalStrings.Get(name, args);
		}
		#endregion

		#region Properties by bind path
		/// <summary>The value of a property, or of a property of a component property: "Prop" or "Component.Prop".</summary>
		public object GetProperty(string bind)
		{
			return MethodSet.GetObjectMemberValue(this, bind);
		}

		/// <summary>Sets a property, or a property of a component property, by its bind path.</summary>
		public Result SetProperty(string bind, object value)
		{
			try
			{
				int dot = bind.LastIndexOf('.');
				object owner = dot < 0 ? this : GetProperty(bind.Substring(0, dot));
				if (owner == null) return new Result(28013, ResultSeverity.Error, bind + " has no owner to set it on.");
				System.Reflection.PropertyInfo property = MethodSet.PropertyOf(owner, bind.Substring(dot + 1));
				if (value != null && !property.PropertyType.IsInstanceOfType(value))
					value = property.PropertyType.IsEnum ? Enum.ToObject(property.PropertyType, value) : Convert.ChangeType(value, property.PropertyType);
				property.SetValue(owner, value, null);
				return Result.Success;
			}
			catch (Exception e)
			{
				return new Result(28013, ResultSeverity.Error, "Cannot set " + bind + ": " + (e.InnerException ?? e).Message, e);
			}
		}
		#endregion

		#region Children
		/// <summary>The child component of that name: Code 31 when held already, Code 30 when created now.</summary>
		protected Result GetChild(string moniker, string name, out IComponent child)
		{
			if (m_Kids.TryGetValue(name, out child))
				return new Result(31, ResultSeverity.Success, name + " is held.");
			child = ServerApplication.NewComponent(moniker, this, UserInfo);
			m_Kids[name] = child;
			return new Result(30, ResultSeverity.Success, name + " is new.");
		}

		/// <summary>The component that a reference of this one names, as GetChild gives it.</summary>
		protected Result GetChild(string moniker, string name, ref IComponent child, bool isReference)
		{
			return GetChild(moniker, name, out child);
		}

		protected void SetChild(string moniker, string name, IComponent child)
		{
			m_Kids[name] = child;
		}

		protected void RemoveChild(string moniker, string name)
		{
			m_Kids.Remove(name);
		}
		#endregion

		#region Schema
		protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

		protected Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
		{
			return Result.Success;
		}

		public SchemaTable Schema
		{
			get
			{
				SchemaTable table;
				GetTheSchemaTable(out table).Assert("No schema for " + GetType().FullName);
				return table;
			}
		}

		protected virtual Result CheckAllRequired()
		{
			return Result.Success;
		}

		protected virtual Result CheckChildrenInDatabase()
		{
			return Result.Success;
		}
		#endregion

		#region Transactions
		public Result BeginTransaction(string savePoint)
		{
			return GetProvider().BeginTransaction(savePoint);
		}

		public Result CommitTransaction(string savePoint)
		{
			return GetProvider().CommitTransaction(savePoint);
		}

		public Result RollBackTransaction(string savePoint)
		{
			return GetProvider().RollBackTransaction(savePoint);
		}
		#endregion

		#region CRUD
		public virtual Result Add()
		{
			return AddInternal();
		}

		public virtual Result Update()
		{
			return UpdateInternal();
		}

		public virtual Result Delete()
		{
			return DeleteInternal();
		}

		/// <summary>Loads by key when the key is set, else by the ID columns.</summary>
		public virtual Result Load()
		{
			return m_KeyColumns.All(k => !IsNull(k.Column)) ? LoadByKey() : LoadByID();
		}

		/// <summary>Loads the first row that matches, in that order; the select list is the component's columns.</summary>
		public virtual Result Load(DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection orderBy)
		{
			return LoadFirst(query =>
			{
				string condition = where != null && where.Count > 0 ? " where " + where.ToSql(query) : "";
				return orderBy != null && orderBy.Count > 0 ? condition + " order by " + string.Join(", ", orderBy.Select(o => o.ToExpression(query))) : condition;
			});
		}

		public Result LoadByKey()
		{
			return LoadWhere(m_KeyColumns);
		}

		public Result LoadByID()
		{
			return LoadWhere(m_IDColumns);
		}

		/// <summary>Success when the row with this key is in the database.</summary>
		public virtual Result CheckInDatabase()
		{
			return Run(ComponentProcessStatus.None, () =>
			{
				DBQuery query = new DBQuery(Schema);
				string sql = "select count(*) from " + query.From + " where " + WhereColumns(m_KeyColumns, query);
				object count = GetProvider().Fill(sql, query.Parameters).Tables[0].Rows[0][0];
				return Convert.ToInt64(count) > 0 ? Result.Success
					: new Result(3540001, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidRecord", Schema.CommonID));
			});
		}

		protected Result AddInternal()
		{
			return Run(ComponentProcessStatus.New, () =>
			{
				SchemaTable table = Schema;
				foreach (DBRef key in m_KeyColumns)
				{
					SchemaColumn column = table.GetColumn(key.Column);
					if (IsNull(key.Column) && column != null && !string.IsNullOrEmpty(column.RefTable))
					{
						object next = GetProvider().Fill("select nextval('" + table.Owner + "." + column.RefTable + "')", null).Tables[0].Rows[0][0];
						Result keyResult = SetDataValue(key.Column, Convert.ToInt32(next));
						if (keyResult.HasFailed) return keyResult;
					}
				}
				Result result = CheckAllRequired();
				if (result.IsSuccess) result += CheckChildrenInDatabase();
				if (result.HasFailed) return result;

				List<SchemaColumn> columns = table.AllColumns.Where(c => !IsNull(c.Name)).ToList();
				DBQuery query = new DBQuery(table);
				string values = string.Join(", ", columns.Select(c => query.Parameter(GetDataValue(c.Name))));
				GetProvider().Execute("insert into " + table.QualifiedName + " (" + string.Join(", ", columns.Select(c => c.Name)) + ") values (" + values + ")", query.Parameters);
				UnderlyingDataStore.ClearDirty();
				IsLoaded = true;
				return result;
			});
		}

		protected Result UpdateInternal()
		{
			return Run(ComponentProcessStatus.Update, () =>
			{
				Result result = CheckAllRequired();
				if (result.IsSuccess) result += CheckChildrenInDatabase();
				if (result.HasFailed) return result;
				SchemaTable table = Schema;
				List<SchemaColumn> dirty = table.AllColumns.Where(c => IsDirty(c.Name)).ToList();
				if (dirty.Count == 0) return result;

				DBQuery query = new DBQuery(table);
				string set = string.Join(", ", dirty.Select(c => c.Name + " = " + query.Parameter(IsNull(c.Name) ? null : GetDataValue(c.Name))));
				string where = WhereColumns(m_KeyColumns, query);
				if (GetProvider().Execute("update " + table.QualifiedName + " set " + set + " where " + where, query.Parameters) == 0)
					return Result.NoDataFound;
				UnderlyingDataStore.ClearDirty();
				IsLoaded = true;
				return result;
			});
		}

		protected Result DeleteInternal()
		{
			return Run(ComponentProcessStatus.Delete, () =>
			{
				DBQuery query = new DBQuery(Schema);
				string where = WhereColumns(m_KeyColumns, query);
				if (GetProvider().Execute("delete from " + query.Table.QualifiedName + " where " + where, query.Parameters) == 0)
					return Result.NoDataFound;
				IsLoaded = false;
				return Result.Success;
			});
		}

		/// <summary>
		/// Deletes the row. The database's foreign keys stay in force (PostgreSQL cannot switch
		/// them off for one statement), so a row that others still refer to is refused.
		/// </summary>
		protected Result DisableFKConstraintsAndDelete()
		{
			return DeleteInternal();
		}

		private Result LoadWhere(List<DBRef> columns)
		{
			if (columns.Count == 0) return Result.NoDataFound;
			return LoadFirst(query => " where " + WhereColumns(columns, query));
		}

		/// <summary>Loads the first row of the table that the conditions and order (" where ... order by ...") give.</summary>
		private Result LoadFirst(Func<DBQuery, string> conditions)
		{
			m_AutoLoadTried = true;
			return Run(ComponentProcessStatus.None, () =>
			{
				DBQuery query = new DBQuery(Schema);
				string rest = conditions(query);
				DataTable rows = GetProvider().Fill("select " + query.Table.QualifiedName + ".* from " + query.From + rest + " limit 1", query.Parameters).Tables[0];
				return rows.Rows.Count == 0 ? Result.NoDataFound : Fill(rows.Rows[0]);
			});
		}

		/// <summary>Takes the values of a row, then counts as loaded and clean.</summary>
		internal Result Fill(DataRow row)
		{
			bool busy = m_Busy;
			m_Busy = true;
			try
			{
				Result result = Result.Success;
				m_Kids.Clear();
				foreach (SchemaColumn column in Schema.AllColumns)
					if (row.Table.Columns.Contains(column.Name))
						result += SetDataValue(column.Name, column.FromDatabase(row[column.Name]));
				UnderlyingDataStore.ClearDirty();
				IsLoaded = true;
				IsValid = true;
				return result;
			}
			finally
			{
				m_Busy = busy;
			}
		}

		/// <summary>column = value for each set column, column is null for each null one.</summary>
		private string WhereColumns(IEnumerable<DBRef> columns, DBQuery query)
		{
			return string.Join(" and ", columns.Select(c => IsNull(c.Column)
				? query.Compare(c.Column, ComparisonOperator.IsNull, null)
				: query.Compare(c.Column, ComparisonOperator.Equal, GetDataValue(c.Column))));
		}

		private Result Unlicensed()
		{
			return new Result(2050, ResultSeverity.Error, LoadLocalString("Component_ErrorNotLicensed", GetType().Name));
		}

		/// <summary>Runs database work with auto-load off, turning an exception into a failed Result.</summary>
		protected Result Run(ComponentProcessStatus status, Func<Result> work)
		{
			if (!IsLicensed) return Unlicensed();
			bool busy = m_Busy;
			ComponentProcessStatus previous = ComponentStatus;
			m_Busy = true;
			ComponentStatus = status;
			try
			{
				return work();
			}
			catch (Exception e)
			{
				return new Result(2030, ResultSeverity.Error, e.Message, e);
			}
			finally
			{
				m_Busy = busy;
				ComponentStatus = previous;
			}
		}
		#endregion
	}
}
