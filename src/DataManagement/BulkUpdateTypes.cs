namespace Welririx.Core
{
	using System;
	using Welririx.Core.Business;

	/// <summary>What a bulk update does to the children that match.</summary>
	public enum BulkUpdateAction
	{
		Add,
		Update,
		Replace
	}

	/// <summary>A component that a bulk update could not save, and why.</summary>
	public class BulkUpdateError
	{
		public Result Result { get; private set; }
		public IComponent Component { get; private set; }

		public BulkUpdateError(Result result, IComponent component)
		{
			Result = result;
			Component = component;
		}
	}

	/// <summary>A component that links two others; LinkKey is the key of the one it links to.</summary>
	public interface ILinkComponent
	{
		object LinkKey { get; set; }
	}

	/// <summary>A component that may refuse to have a reference of it moved to another record.</summary>
	public interface IReferenceChangeable
	{
		bool CanChange(Type type, string referenceColumn, int oldKey, int newKey);
	}

	/// <summary>Maps a bind of one component to the bind that holds the same value on another.</summary>
	public static class MapperService
	{
		/// <summary>The bind on toMoniker; a bind maps to itself, as no mapping between components is kept.</summary>
		public static string Map(string fromMoniker, string toMoniker, string bind)
		{
			return bind;
		}
	}
}

namespace Welririx.AssetManagement
{
	// The assets of the asset management product family, which is not part of Core: only what
	// a bulk reference change sets on an asset that has an address.
	public interface IAddress
	{
		int AddressKey { get; set; }
	}

	public interface IAssetHasAddress
	{
		IAddress Address { get; }
	}
}
