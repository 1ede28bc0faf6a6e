/*
 * Describes the XML layout of an agency personalization config and loads it from a file. The root
 * holds page links and namespace entries. Page links nest families, then applets, then pages, and
 * each page lists extension autos by class, namespace and title. Each namespace entry lists
 * extension classes with DLL and parent/child link attributes. Each repeated element is an
 * ArrayList subclass with a typed read-only indexer, and AgencyConfigDeserialize reads a file into
 * this tree.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;

namespace Welririx.Core
{
	[Serializable, XmlRoot("AGENCYEXTENSIONS")]
	public class AgencyPersonalizationConfig
	{
		[XmlElement("PAGELINKS")]
		public PageLink Pages = new PageLink();

		[XmlElement("EXTCLASSES")]
		public Namespace Namespaces = new Namespace();

		#region Classes to Hold DLL Extension Links
		[Serializable]
		public class EXTCLASS
		{
			[XmlAttribute] public string name;
			[XmlAttribute] public string dll;
			[XmlAttribute] public string parmonk;
			[XmlAttribute] public string childmonk;
			[XmlAttribute] public string plinkprop;
			[XmlAttribute] public string clinkprop;
			[XmlAttribute] public string parentcomplistid;
			[XmlAttribute] public string cont;
			[XmlAttribute] public string rootpath;
			[XmlAttribute] public string external;
		}
		[Serializable]
		public class ExtClassCollection : ArrayList { public EXTCLASS this[int i] { get { return (EXTCLASS)base[i]; } } }
		#endregion

		#region Classes to Hold Page/Applet Link Metadata
		[Serializable]
		public class PageLink
		{
			/// <summary>
			/// Unlike the other collection fields this one has no initializer, so it is null on a
			/// freshly constructed PageLink.
			/// </summary>
			[XmlElement("HFAMILY")]
			public FamilyCollection AllFamilies;
		}

		[Serializable]
		public class HFAMILY
		{
			[XmlAttribute] public string name;
			[XmlElement("HAPPLET")]
			public AppletCollection AllApplets = new AppletCollection();
		}
		[Serializable]
		public class FamilyCollection : ArrayList { public HFAMILY this[int i] { get { return (HFAMILY)base[i]; } } }

		[Serializable]
		public class HAPPLET
		{
			[XmlAttribute] public string name;
			[XmlElement("PAGE")]
			public PageCollection AllPages = new PageCollection();
		}
		[Serializable]
		public class AppletCollection : ArrayList { public HAPPLET this[int i] { get { return (HAPPLET)base[i]; } } }

		[Serializable]
		public class PAGE
		{
			[XmlAttribute] public string name;
			[XmlElement("EXTAUTO")]
			public ExtAutoCollection AllExtAutos = new ExtAutoCollection();
		}
		[Serializable]
		public class PageCollection : ArrayList { public PAGE this[int i] { get { return (PAGE)base[i]; } } }

		[Serializable]
		public class EXTAUTO
		{
			/// <summary>
			/// The attribute names class and namespace are C# keywords, so they map to fields with
			/// different names.
			/// </summary>
			[XmlAttribute("class")] public string classname;
			[XmlAttribute("namespace")] public string NameSpace;
			[XmlAttribute("title")] public string Title;
		}
		[Serializable]
		public class ExtAutoCollection : ArrayList { public EXTAUTO this[int i] { get { return (EXTAUTO)base[i]; } } }
		#endregion

		#region Classes to hold Namespace data
		[Serializable]
		public class Namespace
		{
			[XmlElement("NAMESPACE")]
			public NameSpaceCollection AllNamespaces = new NameSpaceCollection();
		}
		[Serializable]
		public class NameSpaceCollection : ArrayList { public NAMESPACE this[int i] { get { return (NAMESPACE)base[i]; } } }

		[Serializable]
		public class NAMESPACE
		{
			[XmlAttribute] public string name;
			[XmlElement("EXTCLASS")]
			public ExtClassCollection AllExtClasses = new ExtClassCollection();
		}		

		#endregion

		#region deserialization stuff
		/// <summary>
		/// Never returns null: if the file is missing or cannot be read or parsed, a warning Result
		/// with code 900002 is built and the default instance created below is returned.
		/// </summary>
		public static AgencyPersonalizationConfig AgencyConfigDeserialize(string file)
		{
			FileStream fs = null;

			AgencyPersonalizationConfig config = new AgencyPersonalizationConfig();
			FileInfo FI = new FileInfo(file);
			if (FI.Exists)
			{
				try
				{
					XmlSerializer formatter = new XmlSerializer(typeof(AgencyPersonalizationConfig));
					// FileMode.Open throws if the file disappeared after the Exists check; the
					// catch turns that into the same warning.
					fs = new FileStream(file, FileMode.Open);

					// config is replaced only when Deserialize succeeds, so a failure leaves the
					// default instance in place.
					config = (AgencyPersonalizationConfig)formatter.Deserialize(fs);
				}
				catch (Exception e)
				{
					new Result(900002, ResultSeverity.Warning, "Error deserializing AgencyPersonalization.config", e);
				}
				finally
				{
					// Closing in finally releases the file handle whether or not opening or
					// deserializing threw.
					if (fs != null) fs.Close();
					fs = null;
				}
			}
			else
			{
				new Result(900002, ResultSeverity.Warning, "AgencyPersonalization.config not found");
			}

			return config;
		}		
		#endregion
	}
}
