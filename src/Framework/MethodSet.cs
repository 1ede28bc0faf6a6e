namespace Welririx.Core
{
	using System;
	using System.Reflection;

	/// <summary>Reads members by bind path.</summary>
	public static class MethodSet
	{
		/// <summary>The value of a property path ("Prop" or "Component.Prop") of any object, ignoring case; null past a null.</summary>
		public static object GetObjectMemberValue(object obj, string bind)
		{
			foreach (string name in bind.Split('.'))
			{
				if (obj == null) return null;
				obj = PropertyOf(obj, name).GetValue(obj, null);
			}
			return obj;
		}

		internal static PropertyInfo PropertyOf(object owner, string name)
		{
			PropertyInfo property = owner.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (property == null) throw new ArgumentException(owner.GetType().Name + " has no property " + name);
			return property;
		}
	}
}
