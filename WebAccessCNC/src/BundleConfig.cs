/*
 * Registers one script bundle and two style bundles for the layout, and turns off bundling and
 * minification so each file is served on its own. Vendor CSS passes through
 * CssRewriteUrlTransformWrapper so that relative url() references inside it are rewritten against
 * the file's own location.
 */
using System.Web;
using System.Web.Optimization;
using System.Web.Security;

namespace WebAccessCNC
{
	public class BundleConfig
	{
		// For more information on bundling, visit http://go.microsoft.com/fwlink/?LinkId=254725
		public static void RegisterBundles(BundleCollection bundles)
		{
			// Files load in the listed order: jQuery comes before the plugins built on it, and the
			// app scripts come last.
			bundles.Add(new ScriptBundle("~/bundles/scripts").Include(
						"~/Scripts/vendor/jquery-1.11.1.min.js",
						"~/Scripts/vendor/jquery.blockUI.js",
						"~/Scripts/vendor/modernizr-2.8.3.js",
						"~/Scripts/vendor/bootstrap.min.js",
						"~/Scripts/vendor/bootstrap-select.min.js",
						"~/Scripts/vendor/moment.min.js",
						"~/Scripts/vendor/bootstrap-datetimepicker.min.js",
						"~/Scripts/vendor/jquery-ui.min.js",
						"~/Scripts/app/app.js",
                        "~/Scripts/app/common.js",
						"~/Scripts/app/main.js"));

			bundles.Add(new StyleBundle("~/Content/vendor")
					.Include("~/Content/css/vendor/bootstrap.min.css", new CssRewriteUrlTransformWrapper())
					.Include("~/Content/css/vendor/jquery.bootgrid.min.css", new CssRewriteUrlTransformWrapper())
					.Include("~/Content/css/vendor/bootstrap-datetimepicker.min.css", new CssRewriteUrlTransformWrapper())
					.Include("~/Content/css/vendor/ui.jqgrid-bootstrap.css", new CssRewriteUrlTransformWrapper())
					.Include("~/Content/css/vendor/jquery-ui.css", new CssRewriteUrlTransformWrapper())
				.Include("~/Content/css/vendor/bootstrap-select.min.css", new CssRewriteUrlTransformWrapper()));

			bundles.Add(new StyleBundle("~/Content/base")
					.Include("~/Content/css/base.css"));


			// Setting this in code overrides the debug flag in configuration, so pages reference
			// every file individually, unminified.
			BundleTable.EnableOptimizations = false;
		}
	}

	public class CssRewriteUrlTransformWrapper : IItemTransform
	{
		/// <summary>
		/// Hands CssRewriteUrlTransform an app-absolute path prefixed with "~". For an app under
		/// /site, "~/Content/css/vendor/x.css" is passed as "~/site/Content/css/vendor/x.css", so
		/// the rewritten url() paths include the application's virtual directory.
		/// </summary>
		public string Process(string includedVirtualPath, string input)
		{
			return new CssRewriteUrlTransform()
					.Process("~" + VirtualPathUtility.ToAbsolute(includedVirtualPath), input);
		}
	}
}
