namespace Welririx.Core.Business
{
	using System.Collections;
	using System.Collections.Generic;
	using Welririx.Core.AccessControl;
	using Welririx.Core.Data;

	/// <summary>A data-bound business component.</summary>
	public interface IComponent : IReadOnlyComponent
	{
		IAccessUser UserInfo { get; set; }
		string MonikerName { get; }
		List<DBRef> KeyColumns { get; }
		List<DBRef> IDColumns { get; }
		object PrimaryKey { get; set; }
		string SystemLicense { get; }
		bool IsLicensed { get; }
		bool IsEffective { get; }
		IComponentData UnderlyingDataStore { get; }

		Result Add();
		Result Update();
		Result Delete();
		Result Load();
		Result LoadByKey();
		Result LoadByID();
		Result Load(DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection orderBy);
		Result CheckInDatabase();
		object GetDataValue(string name);
		Result SetDataValue(string name, object value);
		object GetProperty(string bind);
		Result SetProperty(string bind, object value);
	}

	/// <summary>What can be asked of a component without changing it.</summary>
	public interface IReadOnlyComponent
	{
		bool IsLoaded { get; }
		CDBProvider GetProvider();
	}

	/// <summary>A component that holds the components matching its criteria.</summary>
	public interface IComponentCollection : IComponent, ICollection
	{
		IComponent this[int index] { get; }
		Result Load(DBOperativeCollection operatives);
		IComponent NewChild();
		Result Add(IComponent child);
		Result UpdateAll(Component transactionOwner);
	}

	/// <summary>The data store of a component: its fields with their dirty and null flags.</summary>
	public interface IComponentData
	{
		void SetDirty(string name);
		void SetNull(string name);
		void SetNotNull(string name);
		bool IsNull(string name);
		bool IsDirty(string name);
		bool IsDirty();
		void ClearDirty();
	}

	/// <summary>Gives the dirty and null state of a component.</summary>
	public interface IStateManager
	{
		IComponentData StateManager { get; }
		bool IsDirty();
	}

	/// <summary>A component whose database work runs in nested transactions.</summary>
	public interface ITransactable
	{
		Result BeginTransaction(string savePoint);
		Result CommitTransaction(string savePoint);
		Result RollBackTransaction(string savePoint);
	}

	/// <summary>Marks a component that is not validated as a whole.</summary>
	public interface INonValidateComponent
	{
	}

	/// <summary>A component that an agency personalized: its class extends the product's in an agency's assembly.</summary>
	public interface IEnhancedComponent : IComponent
	{
	}

	/// <summary>A component that loads its rows a page at a time.</summary>
	public interface IPager
	{
		int MaxRecords { get; set; }
	}
}
