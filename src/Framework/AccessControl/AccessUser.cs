/*
 * Represents one row of CORE.SYSUSER as a component, keyed by USERKEY and identified by USRNAME,
 * with both values kept in a nested AccessUserData store. The inherited Component code does the
 * loading and saving, reading and writing the columns through GetDataValue and SetDataValue.
 * Reading the user name can first load the row by key. Changing the key marks the component
 * unloaded, so the next read fetches the new row.
 */
namespace Welririx.Core.AccessControl
{
	using System;
	using Welririx.Core.Business;
	using Welririx.Core.Data;

	/// <summary>The user a component works for, and the database provider it works on.</summary>
	public interface IAccessUser : IComponent
	{
		string UserName { get; set; }
		CDBProvider UsersDefaultProvider { get; set; }
	}

	/// <summary>A row of CORE.SYSUSER: a user, found by key or by name.</summary>
	[Serializable]
	public class AccessUser : Component, IAccessUser
	{
		/// <summary>
		/// Built on the first GetSchemaTable call and shared by every instance after that.
		/// </summary>
		private static SchemaTable s_SchemaTable;
		private readonly AccessUserData m_Data = new AccessUserData();

		public AccessUser()
		{
			m_sTableName = "SYSUSER";
			KeyColumns.Add(new DBRef(m_sTableName, "USERKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "USRNAME"));
			SetDefaultValues();
		}

		public CDBProvider UsersDefaultProvider { get; set; }

		public override CDBProvider GetProvider()
		{
			// A user with no provider of its own works on the server's default provider.
			return UsersDefaultProvider ?? ServerApplication.DefaultProvider;
		}

		public string UserName
		{
			get { return (string)GetDataValue("USRNAME"); }
			set { SetDataValue("USRNAME", value); }
		}

		public override string SystemLicense
		{
			// An empty licence makes the inherited IsLicensed true, so Run never refuses this
			// component's database work.
			get { return ""; }
		}

		public override IComponentData UnderlyingDataStore
		{
			get { return m_Data; }
		}

		public override void SetDefaultValues()
		{
			m_Data.USERKEY = NullDefault.IntDefault;
			m_Data.USRNAME = NullDefault.StringDefault;
		}

		public override object GetDataValue(string name)
		{
			switch (name.ToUpper())
			{
				case "USERKEY": return m_Data.USERKEY;
				case "USRNAME":
					// Loads the row first when CanAutoLoad allows it. For example, setting USERKEY
					// to 5 on a new instance and then reading UserName selects the row whose
					// USERKEY is 5.
					if (CanAutoLoad(name)) LoadByKey();
					return m_Data.USRNAME;
				default: return base.GetDataValue(name);
			}
		}

		public override Result SetDataValue(string name, object value)
		{
			switch (name.ToUpper())
			{
				case "USERKEY":
					// A value that is not an int leaves the switch and gets the invalid-value
					// result at the end.
					if (!(value is int)) break;
					if ((int)value != m_Data.USERKEY)
					{
						m_Data.SetDirty("USERKEY");
						// Clearing IsLoaded also resets the auto-load attempt, so a new key can be
						// loaded again. Setting the same key keeps the loaded state.
						IsLoaded = false;
					}
					m_Data.USERKEY = (int)value;
					// An IntDefault key counts as null, so Load falls back to the ID column and
					// Add takes the next value from the ZEQ_SYSUSER sequence.
					if (IsEmptyValue(value)) m_Data.SetNull("USERKEY"); else m_Data.SetNotNull("USERKEY");
					return Result.Success;
				case "USRNAME":
					if (value != null && !(value is string)) break;
					if ((string)value != m_Data.USRNAME) m_Data.SetDirty("USRNAME");
					// A null name is stored as StringDefault and flagged as null.
					m_Data.USRNAME = (string)value ?? NullDefault.StringDefault;
					if (IsEmptyValue(value)) m_Data.SetNull("USRNAME"); else m_Data.SetNotNull("USRNAME");
					return Result.Success;
				default:
					return base.SetDataValue(name, value);
			}
			return new Result(ResultCode.INVALID_PARAMETER, ResultSeverity.Error, LoadLocalString("Component_ErrorInvalidValue", name, name == "USERKEY" ? "System.Int32" : "System.String", Convert.ToString(value)));
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			if (s_SchemaTable == null)
			{
				SchemaTable table = new SchemaTable { Name = "SYSUSER", Owner = "Core", CommonID = "User", ProductFamily = "Core", Moniker = typeof(AccessUser).FullName, TableType = TableType.SystemData };
				table.Columns.Add("USERKEY", new SchemaColumn { Name = "USERKEY", CommonID = "UserKey", DataType = "I", ParentObject = table, Key = "PRIMARY", RefTable = "ZEQ_SYSUSER" });
				table.Columns.Add("USRNAME", new SchemaColumn { Name = "USRNAME", CommonID = "UserName", DataType = "V", ParentObject = table, Length = 30, Key = "UNIQUE" });
				table.PrimaryKeyColl.Add("USERKEY");
				table.UniqueConstraintColl.Add("UserName");
				s_SchemaTable = table;
			}
			oTable = s_SchemaTable;
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		[Serializable]
		public class AccessUserData : ComponentData<AccessUserData>
		{
			public int USERKEY;
			public string USRNAME;

			/// <summary>
			/// Two columns, matching the indexes 0 and 1 that GetColumnIndex returns.
			/// </summary>
			public AccessUserData() : base(2)
			{
			}

			public override int GetColumnIndex(string name)
			{
				switch (name.ToUpper())
				{
					case "USERKEY": return 0;
					case "USRNAME": return 1;
					default: return -1;
				}
			}

			protected override void Copy(AccessUserData from, AccessUserData to)
			{
				to.USERKEY = from.USERKEY;
				to.USRNAME = from.USRNAME;
			}
		}
	}
}
