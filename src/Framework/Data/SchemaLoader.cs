namespace Welririx.Core.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;

	/// <summary>Finds a component's schema table by product family and common ID among the loaded components.</summary>
	public class SchemaLoader
	{
		private readonly CDBProvider m_Provider;

		public SchemaLoader(CDBProvider provider)
		{
			m_Provider = provider;
		}

		/// <summary>
		/// The schema for a common ID path of a product family: its first part names the table;
		/// the foreign keys after it are joined by the queries whose columns go through them.
		/// </summary>
		public Result GenerateSchemaByCommonID(string productFamily, string path, out CDBSchema schema)
		{
			schema = null;
			string[] parts = path.Split('.');
			SchemaTable table = FindByCommonID(productFamily, parts[0]);
			if (table == null)
				return new Result(2060, ResultSeverity.Error, "No table " + parts[0] + " in product family " + productFamily);
			schema = new CDBSchema(table);
			return Result.Success;
		}

		private static readonly Dictionary<string, SchemaTable> s_Tables = new Dictionary<string, SchemaTable>(StringComparer.OrdinalIgnoreCase);

		public static SchemaTable FindByCommonID(string productFamily, string commonID)
		{
			lock (s_Tables)
			{
				SchemaTable table;
				string name = productFamily + "." + commonID;
				if (!s_Tables.TryGetValue(name, out table))
				{
					table = AllSchemaTables().FirstOrDefault(t =>
						string.Equals(t.ProductFamily, productFamily, StringComparison.OrdinalIgnoreCase)
						&& string.Equals(t.CommonID, commonID, StringComparison.OrdinalIgnoreCase));
					if (table != null) s_Tables[name] = table;
				}
				return table;
			}
		}

		/// <summary>The tables that the static GetSchemaTable(out SchemaTable) of the loaded types give.</summary>
		private static IEnumerable<SchemaTable> AllSchemaTables()
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (Type type in types)
				{
					MethodInfo method = type.GetMethod("GetSchemaTable", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly,
						null, new[] { typeof(SchemaTable).MakeByRefType() }, null);
					if (method == null || type.ContainsGenericParameters) continue;
					object[] args = new object[1];
					method.Invoke(null, args);
					if (args[0] != null) yield return (SchemaTable)args[0];
				}
			}
		}
	}
}

namespace Welririx.Core.Data
{
	/// <summary>The table that queries of a data source start from.</summary>
	public class CDBSchema
	{
		public SchemaTable Table { get; private set; }

		public CDBSchema(SchemaTable table)
		{
			Table = table;
		}

		public DBQuery NewQuery()
		{
			return new DBQuery(Table);
		}
	}
}
