namespace Welririx.Core.ConfigurationNew.Derived.Welririx8
{
	/// <summary>The Welririx 8 server's configuration section.</summary>
	public class Welririx8Config
	{
		/// <summary>Debug builds agency assemblies with debug information and regenerates applet code.</summary>
		public enum RuntimeModes
		{
			Release,
			Debug
		}

		public RuntimeModes RuntimeMode { get; set; }
	}
}
