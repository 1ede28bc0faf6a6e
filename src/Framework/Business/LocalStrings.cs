/*
 * Reads the embedded resource "LocalStrings.txt" into a map from name to text the first time the
 * class is used. Get then formats the text for a name with its arguments.
 */
namespace Welririx.Core.Business
{
	using System.Collections.Generic;
	using System.IO;

	/// <summary>The localized strings of Resources/LocalStrings.txt, embedded in Core.dll.</summary>
	internal static class LocalStrings
	{
		private static readonly Dictionary<string, string> s_Strings = Read();

		public static string Get(string name, string[] args)
		{
			string text;
			// A name that is not in the map comes back as itself, unformatted. A null args array
			// counts as no arguments.
			return s_Strings.TryGetValue(name, out text) ? string.Format(text, args ?? new string[0]) : name;
		}

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> strings = new Dictionary<string, string>();
			using (Stream stream = typeof(LocalStrings).Assembly.GetManifestResourceStream("LocalStrings.txt"))
			using (StreamReader reader = new StreamReader(stream))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int equals = line.IndexOf('=');
					// A line is skipped if it starts with "#", has no "=", or starts with "=". The
					// text keeps any later "=", and a later line with the same name replaces an
					// earlier one.
					if (!line.StartsWith("#") && equals > 0) strings[line.Substring(0, equals)] = line.Substring(equals + 1);
				}
			}
			return strings;
		}
	}
}
