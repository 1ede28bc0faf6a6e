/*
 * An attribute, at most one per target and allowed on any kind of member, that holds one
 * VisibilityLevel.
 */
namespace Welririx.Core.Attributes
{
	using System;

	/// <summary>Says how far a member is exposed to clients of the server.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class ClientVisibility : Attribute
	{
		public enum VisibilityLevel
		{
			Standard,
			ClientVisible,
			ExposeClientOnly,
			CUC,
			ReadOnly,
			Restricted,
			DataAdmin,
			Server,
			ServerOnly,
			Internal,
			PrivateInternal,
			Framework,
			Generated,
			Serialization,
			ThirdParty,
			Deny,
			Never,
			CLIENT_NONE
		}

		/// <summary>
		/// The level can be set only by the constructor.
		/// </summary>
		public VisibilityLevel Level { get; private set; }

		public ClientVisibility(VisibilityLevel level)
		{
			Level = level;
		}
	}
}
