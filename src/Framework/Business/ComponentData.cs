namespace Welririx.Core.Business
{
	using System;

	/// <summary>
	/// The base of a component's data store: the generated subclass holds one field a column,
	/// this keeps which columns are dirty and which are null. Every column starts null.
	/// </summary>
	[Serializable]
	public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
	{
		private readonly bool[] m_Dirty;
		private readonly bool[] m_Null;

		protected ComponentData(int columnCount)
		{
			m_Dirty = new bool[columnCount];
			m_Null = new bool[columnCount];
			for (int i = 0; i < columnCount; i++) m_Null[i] = true;
		}

		public abstract int GetColumnIndex(string name);

		protected abstract void Copy(T from, T to);

		public void SetDirty(string name)
		{
			int i = GetColumnIndex(name);
			if (i >= 0) m_Dirty[i] = true;
		}

		public void SetNull(string name)
		{
			int i = GetColumnIndex(name);
			if (i >= 0) m_Null[i] = true;
		}

		public void SetNotNull(string name)
		{
			int i = GetColumnIndex(name);
			if (i >= 0) m_Null[i] = false;
		}

		public bool IsNull(string name)
		{
			int i = GetColumnIndex(name);
			return i < 0 || m_Null[i];
		}

		public bool IsDirty(string name)
		{
			int i = GetColumnIndex(name);
			return i >= 0 && m_Dirty[i];
		}

		public bool IsDirty()
		{
			return Array.IndexOf(m_Dirty, true) >= 0;
		}

		public void ClearDirty()
		{
			Array.Clear(m_Dirty, 0, m_Dirty.Length);
		}
	}
}
