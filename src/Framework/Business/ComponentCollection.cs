namespace Welririx.Core.Business
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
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
		private DBOperativeCollection m_OrderBy;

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
			get { return Children[index]; }
		}

		public int Count
		{
			get { return Children.Count; }
		}

		/// <summary>
		/// The children, loaded first when the collection is not loaded and the columns that
		/// link it to its parent are set.
		/// </summary>
		private List<IComponent> Children
		{
			get
			{
				// Loads by itself only when every parent linkage column is set; with no linkages
				// it never does.
				if (!IsLoaded && ParentLinkages.Count > 0 && ParentLinkages.All(l => !IsNull(l.ChildColumn)))
					Load();
				return m_Children;
			}
		}

		/// <summary>Orders the loads by these expressions; by the key when none are set.</summary>
		public void SetOrderBy(DBOperativeCollection orderBy)
		{
			m_OrderBy = orderBy;
		}

		public override Result Load()
		{
			return Load(new DBOperativeCollection());
		}

		/// <summary>Loads the rows matching the criteria and the parent linkages as new children.</summary>
		public virtual Result Load(DBOperativeCollection operatives)
		{
			return Load(null, operatives, m_OrderBy);
		}

		/// <summary>Loads the rows that match, and the parent linkages, as new children in that order (by default, by key).</summary>
		public override Result Load(DBOperativeCollection select, DBOperativeCollection operatives, DBOperativeCollection orderBy)
		{
			// Set before the query, so Children does not start another load, even when this one
			// fails or finds nothing.
			IsLoaded = true;
			return Run(ComponentProcessStatus.None, () =>
			{
				DBQuery query = new DBQuery(Schema);
				List<string> where = new List<string>();
				// The criteria and the linkages are joined by "and"; a linkage column that is null
				// adds no condition.
				if (operatives != null && operatives.Count > 0) where.Add(operatives.ToSql(query));
				foreach (DBParentLinkage link in ParentLinkages)
					if (!IsNull(link.ChildColumn))
						where.Add(query.Compare(query.Table.QualifiedName + "." + link.ChildColumn, ComparisonOperator.Equal, GetDataValue(link.ChildColumn)));
				// With no order given, the rows come back ordered by the primary key, so repeated
				// loads give the same order.
				string order = orderBy == null || orderBy.Count == 0
					? string.Join(", ", query.Table.PrimaryKeyColl.Select(k => query.Table.QualifiedName + "." + k))
					: string.Join(", ", orderBy.Select(o => o.ToExpression(query)));

				string sql = "select " + query.Table.QualifiedName + ".* from " + query.From
					+ (where.Count > 0 ? " where " + string.Join(" and ", where) : "")
					+ " order by " + order
					+ (MaxRecords > 0 ? " limit " + MaxRecords : "");
				// Replaces every child held before, including ones added and not yet saved.
				m_Children.Clear();
				Result result = Result.Success;
				foreach (DataRow row in GetProvider().Fill(sql, query.Parameters).Tables[0].Rows)
				{
					Component child = (Component)ServerApplication.NewComponent(ChildMoniker, this, UserInfo);
					// A child whose fill fails is still kept; its result is summed into the
					// return.
					result += child.Fill(row);
					m_Children.Add(child);
				}
				// An empty load adds NoDataFound to the result.
				return m_Children.Count == 0 ? result + Result.NoDataFound : result;
			});
		}

		/// <summary>A new child, linked to this collection's parent; Add holds it.</summary>
		public IComponent NewChild()
		{
			IComponent child = ServerApplication.NewComponent(ChildMoniker, this, UserInfo);
			// Only linkage columns that are set are copied; the child is not put in the
			// collection.
			foreach (DBParentLinkage link in ParentLinkages)
				if (!IsNull(link.ChildColumn))
					child.SetDataValue(link.ChildColumn, GetDataValue(link.ChildColumn));
			return child;
		}

		public Result Add(IComponent child)
		{
			// Goes through Children, so an unloaded collection loads first and the new child
			// follows the loaded rows.
			Children.Add(child);
			return Result.Success;
		}

		public bool Remove(IComponent child)
		{
			return Children.Remove(child);
		}

		/// <summary>Forgets the children held; the database keeps their rows.</summary>
		public void Clear()
		{
			m_Children.Clear();
		}

		public void RemoveAll()
		{
			Clear();
		}

		/// <summary>The child whose key is key, or null.</summary>
		public Result FindByKey(object key, ref IComponent child)
		{
			// Compares only the first key column, with object.Equals, so the key's type must match
			// as well as its value.
			child = Children.OfType<Component>().FirstOrDefault(c => c.KeyColumns.Count > 0 && Equals(c.GetDataValue(c.KeyColumns[0].Column), key));
			return child == null ? Result.NoDataFound : Result.Success;
		}

		/// <summary>Counts every child as saved.</summary>
		public void SetClean()
		{
			foreach (IComponent child in Children)
				child.UnderlyingDataStore.ClearDirty();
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

		/// <summary>
		/// Saves every child in one transaction of the given component: adds the new ones,
		/// updates the changed ones; all or none.
		/// </summary>
		public Result UpdateAll(Component transactionOwner)
		{
			// The savepoint is named after this instance's identity hash.
			string savePoint = "UA_" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
			Result result = transactionOwner.BeginTransaction(savePoint);
			if (result.HasFailed) return result;
			// A child that is not loaded is new and is added; a loaded one is updated only when
			// dirty. Every child runs, even after one fails.
			result += ForEachChild(c => !c.IsLoaded ? c.Add() : ((IStateManager)c).IsDirty() ? c.Update() : Result.Success);
			// Commits only when every child succeeded; otherwise rolls back to the savepoint.
			return result + (result.IsSuccess ? transactionOwner.CommitTransaction(savePoint) : transactionOwner.RollBackTransaction(savePoint));
		}

		private Result ForEachChild(Func<IComponent, Result> action)
		{
			Result result = Result.Success;
			// Runs over a copy, so an action may add or remove children.
			foreach (IComponent child in Children.ToArray())
				result += action(child);
			return result;
		}

		#region Transactions of the whole collection
		private string TransactionName
		{
			get { return "C_" + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		}

		public Result BeginTransaction()
		{
			return BeginTransaction(TransactionName);
		}

		public Result CommitTransaction()
		{
			return CommitTransaction(TransactionName);
		}

		public Result RollBackTransaction()
		{
			return RollBackTransaction(TransactionName);
		}
		#endregion

		#region ICollection, IListSource, IDisposable
		public IEnumerator GetEnumerator()
		{
			// Enumerates a copy, so changing the collection while iterating does not throw.
			return Children.ToArray().GetEnumerator();
		}

		public void CopyTo(Array array, int index)
		{
			((ICollection)Children).CopyTo(array, index);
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
			// Hands out the live list; changes made to it change the collection.
			return Children;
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
			foreach (Component child in Children)
			{
				writer.WriteStartElement(child.Schema.CommonID);
				// Null columns are left out rather than written empty; values are written in the
				// invariant culture.
				foreach (SchemaColumn column in child.Schema.AllColumns)
					if (!child.IsNull(column.Name))
						writer.WriteElementString(column.Name, Convert.ToString(child.GetDataValue(column.Name), System.Globalization.CultureInfo.InvariantCulture));
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
