namespace Welririx.Core.Business
{
	using System;

	/// <summary>The values a component's fields hold while their columns are null.</summary>
	public static class NullDefault
	{
		public const int IntDefault = int.MinValue;
		public static readonly string StringDefault = string.Empty;
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}

	/// <summary>What a component is doing while it checks itself.</summary>
	public enum ComponentProcessStatus
	{
		None,
		New,
		Update,
		Delete
	}
}

namespace Welririx.Core.Business
{
	using System;

	/// <summary>What batch work asks of a component while it saves.</summary>
	[Flags]
	public enum ComponentBatchFlags
	{
		None = 0,
		SkipPostActionEvents = 1
	}
}
