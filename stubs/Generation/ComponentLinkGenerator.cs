// Stand-in for the web applet generator, which writes the code behind of agency detail pages and
// is not part of this server: it generates nothing and says so, and the rebuild then compiles the
// applet sources as they are.
namespace Welririx.UI.Web.Agency
{
	using Welririx.Core;

	public class ComponentLinkGenerator
	{
		public string RootPath { get; set; }
		public string ClassName { get; set; }

		public ComponentLinkGenerator(string parentMoniker, string childMoniker, string childLinkProperty, string parentLinkProperty)
		{
		}

		public Result CreateAppletCode()
		{
			return new Result(53033, ResultSeverity.Error, "The applet generator is not part of this server; " + ClassName + " keeps its code.");
		}
	}
}
