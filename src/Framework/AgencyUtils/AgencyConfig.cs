namespace Welririx.Core.AgencyUtils
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Xml;

	/// <summary>
	/// The agency's personalization file, &lt;server&gt;/&lt;enhancement&gt;/config/AgencyPersonalization.config,
	/// and the assemblies that the rebuild writes beside it.
	/// </summary>
	public static class AgencyConfig
	{
		private static FileStream s_Lock;

		public static string ConfigPath
		{
			get { return Path.Combine(ServerApplication.Path, ServerApplication.GetEnhancementDirectory(), "config", "AgencyPersonalization.config"); }
		}

		/// <summary>The enhancement folder's bin, where the rebuild writes the agency's assemblies.</summary>
		internal static string BinPath
		{
			get { return Path.Combine(ServerApplication.Path, ServerApplication.GetEnhancementDirectory(), "bin"); }
		}

		/// <summary>The file as it is now; null when there is none.</summary>
		public static XmlDocument OpenDocToRead()
		{
			if (!File.Exists(ConfigPath)) return null;
			XmlDocument doc = new XmlDocument();
			doc.Load(ConfigPath);
			return doc;
		}

		/// <summary>The file, held open so that no other writer changes it until ReleaseFileLock; null when there is none.</summary>
		public static XmlDocument OpenDocToWrite()
		{
			// Closes a stream that an earlier OpenDocToWrite left open, so at most one is held.
			ReleaseFileLock();
			if (!File.Exists(ConfigPath)) return null;
			// FileShare.Read lets others read the file meanwhile, but no one else can open it to
			// write.
			s_Lock = new FileStream(ConfigPath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
			XmlDocument doc = new XmlDocument();
			doc.Load(s_Lock);
			// Rewound so that SaveDocument writes from the start of the file.
			s_Lock.Position = 0;
			return doc;
		}

		public static void ReleaseFileLock()
		{
			if (s_Lock != null) s_Lock.Close();
			s_Lock = null;
		}

		/// <summary>Writes the file, through the held stream when OpenDocToWrite holds it.</summary>
		public static void SaveDocument(XmlDocument doc)
		{
			if (s_Lock == null)
			{
				doc.Save(ConfigPath);
				return;
			}
			// Truncated first, so a shorter document leaves no tail of the old one.
			s_Lock.SetLength(0);
			doc.Save(s_Lock);
			s_Lock.Flush();
		}

		/// <summary>
		/// The assembly that the rebuild last wrote for an agency's product family:
		/// &lt;Agency&gt;_&lt;Family&gt;NNN.dll in the enhancement folder's bin. NoDataFound, and null, when there is none.
		/// </summary>
		public static Result GetCompFamilyFileName(string agencyName, string familyName, ref string dllName)
		{
			dllName = null;
			// Dots in the family become underscores: agency "A" and family "Core.X" match
			// "A_Core_X007.dll", ignoring case.
			Regex name = new Regex("^" + Regex.Escape(agencyName + "_" + familyName.Replace(".", "_")) + @"\d{3}\.dll$", RegexOptions.IgnoreCase);
			// When several files match, the one written last wins, not the highest number.
			if (Directory.Exists(BinPath))
				dllName = new DirectoryInfo(BinPath).GetFiles("*.dll").Where(f => name.IsMatch(f.Name))
					.OrderByDescending(f => f.LastWriteTimeUtc).Select(f => f.Name).FirstOrDefault();
			return dllName == null ? Result.NoDataFound : Result.Success;
		}

		/// <summary>
		/// The next identity number of an applet assembly: the three digits after prefix in the
		/// current assembly's name, plus one; 001 for one that has none.
		/// </summary>
		public static Result GetIdentityNumberString(string prefix, string currentName, ref string idString)
		{
			Match number = Regex.Match(currentName ?? "", "^" + Regex.Escape(prefix) + @"(\d{3})$", RegexOptions.IgnoreCase);
			// With prefix "App", "App041" gives "042" and "App999" wraps to "001"; a name that
			// does not match also gives "001".
			idString = ((number.Success ? int.Parse(number.Groups[1].Value) : 0) % 999 + 1).ToString("D3");
			return Result.Success;
		}

		/// <summary>The EXTCLASS element of a class in a namespace; null when there is none.</summary>
		public static XmlNode GetExtClassNode(XmlDocument doc, string namespaceName, string className)
		{
			foreach (XmlElement ns in doc.SelectNodes("/AGENCYEXTENSIONS/EXTCLASSES/NAMESPACE"))
				if (ns.GetAttribute("name") == namespaceName)
					foreach (XmlElement cls in ns.SelectNodes("EXTCLASS"))
						if (cls.GetAttribute("name") == className) return cls;
			return null;
		}

		/// <summary>Records an applet assembly that is replaced while it may still be loaded, to delete later.</summary>
		public static void AddLockedAssembly(XmlDocument doc, string rootPath, string dll)
		{
			XmlElement locked = (XmlElement)doc.DocumentElement.SelectSingleNode("LOCKEDASSEMBLIES")
				?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("LOCKEDASSEMBLIES"));
			XmlElement assembly = (XmlElement)locked.AppendChild(doc.CreateElement("ASSEMBLY"));
			assembly.SetAttribute("path", Path.Combine(rootPath ?? "", "bin", dll));
		}

		/// <summary>Records in the file an assembly that could not be deleted, to delete later.</summary>
		public static void AddLockedAssembly(string assemblyPath)
		{
			XmlDocument doc = OpenDocToWrite();
			// Released at once, so SaveDocument writes by path and not through a held stream;
			// nothing is written when there is no file.
			ReleaseFileLock();
			if (doc == null) return;
			// The root is two directories above the assembly: "x/bin/a.dll" gives root "x", and
			// the record reads x/bin/a.dll.
			AddLockedAssembly(doc, Path.GetDirectoryName(Path.GetDirectoryName(assemblyPath)), Path.GetFileName(assemblyPath));
			SaveDocument(doc);
		}
	}
}
