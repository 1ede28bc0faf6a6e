using System;
using System.IO;

namespace Welririx.Core.Tests
{
	/// <summary>
	/// A temporary server folder for the rebuild tests: bin/ holds the built Core.dll, Configuration.dll,
	/// Welririx.Core.DataManagement.dll and ServerControls.dll, and ServerApplication.Path points at it.
	/// </summary>
	internal sealed class ServerFolder : IDisposable
	{
		public string Path { get; private set; }

		public ServerFolder()
		{
			// A GUID-named folder under the temp path, so separate runs never share a folder.
			Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "welririx-" + Guid.NewGuid().ToString("N"));
			string bin = Directory.CreateDirectory(System.IO.Path.Combine(Path, "bin")).FullName;
			foreach (string dll in new[] { "Core.dll", "Configuration.dll", "Welririx.Core.DataManagement.dll", "ServerControls.dll" })
				File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), System.IO.Path.Combine(bin, dll));
			// Sets the static server path and never restores it. Every test using this class must
			// therefore be in the serial collection.
			ServerApplication.Path = Path;
		}

		/// <summary>The enhancement folder's path joined with the parts.</summary>
		public string Enhancement(params string[] parts)
		{
			return System.IO.Path.Combine(Path, ServerApplication.GetEnhancementDirectory(), System.IO.Path.Combine(parts));
		}

		public void Dispose()
		{
			// Deletes everything the test wrote, recursively.
			Directory.Delete(Path, true);
		}
	}
}
