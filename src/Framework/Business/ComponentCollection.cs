namespace Welririx.Core.Business
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Welririx.Core.Data;

	/// <summary>
	/// A component that holds the rows of its child moniker's table that match its criteria.
	/// Its own data store holds the columns that link it to a parent (ParentLinkages).
	/// </summary>
	[Serializable]
	public abstract class ComponentCollection : Component, IComponentCollection, IPager, IListSource, IDisposable, IXmlSerializable
	{
		private readonly List<IComponent> m_Children = new List<IComponent>();

		protected ComponentCollection()
		{
		}

		protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>The moniker of the components this collection holds.</summary>
		protected abstract string ChildMoniker { get; }

		/// <summary>How many rows a load takes at most; 0 for all.</summary>
		public int MaxRecords { get; set; }

		public IComponent this[int index]
		{
			get { return m_Children[index]; }
		}

		public int Count
		{
			get { return m_Children.Count; }
		}

		public override Result Load()
		{
			return Load(new DBOperativeCollection());
		}

		/// <summary>Loads the rows matching the criteria and the parent linkages as new children.</summary>
		public virtual Result Load(DBOperativeCollection operatives)
		{
			return Run(ComponentProcessStatus.None, () =>
			{
				SchemaTable table = Schema;
				DBParameterCollection parameters = new DBParameterCollection();
				List<string> where = new List<string>();
				if (operatives != null && operatives.Count > 0) where.Add(operatives.ToSql(table, parameters));
				foreach (DBParentLinkage link in ParentLinkages)
					if (!IsNull(link.ChildColumn))
						where.Add(IDOperativeByCommonID.Compare(link.ChildColumn, ComparisonOperator.Equal, GetDataValue(link.ChildColumn), parameters));

				string sql = "select * from " + table.QualifiedName
					+ (where.Count > 0 ? " where " + string.Join(" and ", where) : "")
					+ " order by " + string.Join(", ", table.PrimaryKeyColl)
					+ (MaxRecords > 0 ? " limit " + MaxRecords : "");
				m_Children.Clear();
				Result result = Result.Success;
				foreach (DataRow row in GetProvider().Fill(sql, parameters).Tables[0].Rows)
				{
					Component child = (Component)ServerApplication.NewComponent(ChildMoniker, this, UserInfo);
					result += child.Fill(row);
					m_Children.Add(child);
				}
				IsLoaded = true;
				return m_Children.Count == 0 ? result + Result.NoDataFound : result;
			});
		}

		/// <summary>Adds each child to the database.</summary>
		public override Result Add()
		{
			return ForEachChild(c => c.Add());
		}

		/// <summary>Updates each child in the database.</summary>
		public override Result Update()
		{
			return ForEachChild(c => c.Update());
		}

		/// <summary>Deletes each child from the database.</summary>
		public override Result Delete()
		{
			return ForEachChild(c => c.Delete());
		}

		private Result ForEachChild(Func<IComponent, Result> action)
		{
			Result result = Result.Success;
			foreach (IComponent child in m_Children.ToArray())
				result += action(child);
			return result;
		}

		#region ICollection, IListSource, IDisposable
		public IEnumerator GetEnumerator()
		{
			return m_Children.GetEnumerator();
		}

		public void CopyTo(Array array, int index)
		{
			((ICollection)m_Children).CopyTo(array, index);
		}

		public object SyncRoot
		{
			get { return ((ICollection)m_Children).SyncRoot; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public bool ContainsListCollection
		{
			get { return false; }
		}

		public IList GetList()
		{
			return m_Children;
		}

		public void Dispose()
		{
			m_Children.Clear();
		}
		#endregion

		#region IXmlSerializable
		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			throw new NotSupportedException("A component collection is read from the database, not from XML.");
		}

		/// <summary>Writes each child as an element holding its non-null columns.</summary>
		public void WriteXml(XmlWriter writer)
		{
			foreach (Component child in m_Children)
			{
				writer.WriteStartElement(child.Schema.CommonID);
				foreach (SchemaColumn column in child.Schema.AllColumns)
					if (!child.IsNull(column.Name))
						writer.WriteElementString(column.Name, Convert.ToString(child.GetDataValue(column.Name), System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
