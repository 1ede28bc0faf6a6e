/*
 * Defines a small test component for notes attached to events, built on the component base
 * classes. EventNote keeps its four column values in a NoteData array and gets its schema from one
 * static SchemaTable, which is built on first use. It refuses a reference change when its note
 * reads "keep". EventNoteCollection uses the same schema and data layout, and links to its parent
 * event through EVENTKEY. NotedEvent exposes that collection as a child. The TEST.EVENTNOTE table
 * and its METADATA rows exist only after EnsureFamily has run, and the Lazy field makes that
 * happen once per application domain.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;

// A small agency product family for the bulk update tests: notes on events, in the table
// TEST.EVENTNOTE whose EVENTKEY refers to CORE.HANSENEVENT, described in METADATA as the
// family Test owned by Agency.
namespace Agency.Test
{
	[Serializable]
	public class EventNote : Component, IReferenceChangeable
	{
		/// <summary>
		/// Built by the first GetSchemaTable call and then returned to every EventNote and
		/// EventNoteCollection.
		/// </summary>
		private static SchemaTable s_Schema;
		/// <summary>
		/// Holds this instance's values for the four columns and is handed out as
		/// UnderlyingDataStore.
		/// </summary>
		private readonly NoteData m_Data = new NoteData();

		public EventNote()
		{
			// NOTEKEY is registered as the key column and NOTE as the ID column of EVENTNOTE.
			m_sTableName = "EVENTNOTE";
			KeyColumns.Add(new DBRef(m_sTableName, "NOTEKEY"));
			IDColumns.Add(new DBRef(m_sTableName, "NOTE"));
		}

		/// <summary>
		/// Each getter goes through GetDataValue, so reading a property can first load the row by
		/// its key.
		/// </summary>
		public int NoteKey { get { return (int)GetDataValue("NOTEKEY"); } set { SetDataValue("NOTEKEY", value); } }
		public int EventKey { get { return (int)GetDataValue("EVENTKEY"); } set { SetDataValue("EVENTKEY", value); } }
		public string Note { get { return (string)GetDataValue("NOTE"); } set { SetDataValue("NOTE", value); } }
		public DateTime ExpireDate { get { return (DateTime)GetDataValue("EXPDATE"); } set { SetDataValue("EXPDATE", value); } }

		/// <summary>A note that says "keep" keeps its event.</summary>
		public bool CanChange(Type type, string referenceColumn, int oldKey, int newKey)
		{
			// The type, column and key arguments are ignored, so only the note's text decides: a
			// note of "keep" returns false and any other note returns true.
			return Note != "keep";
		}

		public override string SystemLicense { get { return ""; } }
		public override IComponentData UnderlyingDataStore { get { return m_Data; } }

		public override object GetDataValue(string name)
		{
			// When the base class allows an auto-load for this column, the row is loaded by key
			// before the stored value is returned.
			if (CanAutoLoad(name)) LoadByKey();
			return m_Data.Get(name);
		}

		public override Result SetDataValue(string name, object value)
		{
			// Names outside the four columns get an index of -1 and are handed to the base class.
			if (m_Data.GetColumnIndex(name) < 0) return base.SetDataValue(name, value);
			// Equals compares the boxed values, so setting 5 over an existing 5 leaves the column
			// clean.
			if (!Equals(m_Data.Get(name), value)) m_Data.SetDirty(name);
			// A new key makes the loaded row stale, so IsLoaded is cleared. The check upper-cases
			// the name to match GetColumnIndex.
			if (name.ToUpper() == "NOTEKEY") IsLoaded = false;
			m_Data.Set(name, value);
			// The null flag follows IsEmptyValue, so a value the base class counts as empty is
			// still stored but is marked null.
			if (IsEmptyValue(value)) m_Data.SetNull(name); else m_Data.SetNotNull(name);
			return Result.Success;
		}

		public static Result GetSchemaTable(out SchemaTable oTable)
		{
			if (s_Schema == null)
			{
				SchemaTable table = new SchemaTable { Name = "EVENTNOTE", Owner = "Test", CommonID = "EventNote", ProductFamily = "Test", Moniker = "Agency.Test.EventNote" };
				// RefTable names ZEQ_EVENTNOTE, the sequence that CreateFamily creates next to the
				// table.
				table.Columns.Add("NOTEKEY", new SchemaColumn { Name = "NOTEKEY", CommonID = "NoteKey", DataType = "I", Key = "PRIMARY", RefTable = "ZEQ_EVENTNOTE", ParentObject = table });
				// EVENTKEY is declared a foreign key to the event component's EVENTKEY column.
				table.Columns.Add("EVENTKEY", new SchemaColumn { Name = "EVENTKEY", CommonID = "Event", DataType = "I", FKeyAsCommonID = "Core.WelririxEvent", FKeyColName = "EVENTKEY", ParentObject = table });
				table.Columns.Add("NOTE", new SchemaColumn { Name = "NOTE", CommonID = "Note", DataType = "V", ParentObject = table });
				table.Columns.Add("EXPDATE", new SchemaColumn { Name = "EXPDATE", CommonID = "ExpireDate", DataType = "T", ParentObject = table });
				table.PrimaryKeyColl.Add("NOTEKEY");
				s_Schema = table;
			}
			oTable = s_Schema;
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return GetSchemaTable(out oTable);
		}

		/// <summary>
		/// CreateFamily runs only on the first read of Value; later reads return the cached true.
		/// </summary>
		private static readonly Lazy<bool> s_Family = new Lazy<bool>(CreateFamily);

		/// <summary>Creates the family's table afresh and describes it in METADATA, once a test run.</summary>
		public static void EnsureFamily()
		{
			// The value is read only to trigger the Lazy; the local is never used.
			bool created = s_Family.Value;
		}

		private static bool CreateFamily()
		{
			System.Data.DataSet unused;
			// Dropping the test schema with cascade removes any earlier table, sequence and rows,
			// so each process starts with an empty EVENTNOTE. When the statement batch fails,
			// Assert reports it with the given message.
			DataServices.ExecSQL(((IReadOnlyComponent)UserSecurityService.CurrentUser).GetProvider(), @"
				drop schema if exists test cascade;
				create schema test;
				create sequence test.zeq_eventnote;
				create table test.eventnote (notekey integer primary key, eventkey integer references core.hansenevent(eventkey), note varchar(60), expdate timestamp);
				insert into metadata.productfamily values (1000001, 'Test', 'Agency');
				insert into metadata.dbtable values (1000001, 1000001, 'EVENTNOTE', 'EventNote');
				insert into metadata.dbcolumn values (100000101, 1000001, 'EVENTKEY', 'Event');
				insert into metadata.dbconstraint values (1000001, 1000001, 'FK_EVENTNOTE_EVENT', 'F');
				insert into metadata.dbcolumnconstraintlink values (1000001, 1000001, 100000101, 609);",
				null, out unused).Assert("Cannot create the Test family");
			// The true exists only so that Lazy has a value to cache.
			return true;
		}

		[Serializable]
		public class NoteData : ComponentData<NoteData>
		{
			/// <summary>
			/// Its order matches m_Values, and GetColumnIndex maps a name to that shared position.
			/// </summary>
			private static readonly string[] Columns = { "NOTEKEY", "EVENTKEY", "NOTE", "EXPDATE" };
			/// <summary>
			/// Every column starts at its NullDefault, so the casts in the EventNote getters have a
			/// value of the right type before anything is set.
			/// </summary>
			private readonly object[] m_Values = { NullDefault.IntDefault, NullDefault.IntDefault, NullDefault.StringDefault, NullDefault.DateTimeDefault };

			/// <summary>
			/// The 4 passed to the base equals the number of entries in Columns.
			/// </summary>
			public NoteData() : base(4) { }

			/// <summary>
			/// The name is upper-cased, so "note" and "NOTE" find index 2; an unknown name gives
			/// -1, and Get or Set then throws IndexOutOfRangeException.
			/// </summary>
			public override int GetColumnIndex(string name) { return Array.IndexOf(Columns, name.ToUpper()); }
			public object Get(string name) { return m_Values[GetColumnIndex(name)]; }
			public void Set(string name, object value) { m_Values[GetColumnIndex(name)] = value; }
			/// <summary>
			/// Only the value array is copied, element by element, into the target's existing
			/// array.
			/// </summary>
			protected override void Copy(NoteData from, NoteData to) { from.m_Values.CopyTo(to.m_Values, 0); }
		}
	}

	[Serializable]
	public class EventNoteCollection : ComponentCollection
	{
		private readonly EventNote.NoteData m_Data = new EventNote.NoteData();

		public EventNoteCollection()
		{
			m_sTableName = "EVENTNOTE";
			KeyColumns.Add(new DBRef(m_sTableName, "NOTEKEY"));
			// The collection's EVENTKEY is tied to EVENTKEY of HANSENEVENT, the table that
			// EVENTNOTE references.
			ParentLinkages.Add(new DBParentLinkage("EVENTKEY", "EVENTKEY", "HANSENEVENT"));
		}

		/// <summary>
		/// Names the component type that the collection's items are created as.
		/// </summary>
		protected override string ChildMoniker { get { return "Agency.Test.EventNote"; } }
		public override string SystemLicense { get { return ""; } }
		public override IComponentData UnderlyingDataStore { get { return m_Data; } }
		/// <summary>
		/// Unlike EventNote, this reads the stored value without any auto-load.
		/// </summary>
		public override object GetDataValue(string name) { return m_Data.Get(name); }

		public override Result SetDataValue(string name, object value)
		{
			// Every set marks the column not null and nothing dirty; an unknown name throws from
			// NoteData.Set.
			m_Data.Set(name, value);
			m_Data.SetNotNull(name);
			return Result.Success;
		}

		protected override Result GetTheSchemaTable(out SchemaTable oTable)
		{
			return EventNote.GetSchemaTable(out oTable);
		}
	}

	/// <summary>An event with its notes.</summary>
	[Serializable]
	public class NotedEvent : WelririxEvent
	{
		public EventNoteCollection Notes
		{
			get
			{
				IComponent notes;
				// When the first result of GetChild carries code 30, this event's key is written
				// into the collection's EVENTKEY, the column its parent linkage uses. The cast
				// below throws InvalidCastException if the child is not an EventNoteCollection.
				if (GetChild("Agency.Test.EventNoteCollection", "Notes", out notes)[0].Code == 30)
					notes.SetDataValue("EVENTKEY", EventKey);
				return (EventNoteCollection)notes;
			}
		}
	}
}
