/*
 * Loads the design-form icon from embedded resources once, on first use of the class, and shares
 * that single Icon instance.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
namespace DevExpress.XtraReports.Design {
	public static class XRIcons {
		static Icon designForm = ResourceImageHelperCore.CreateIconFromResources("Images.DesignForm.ico", typeof(LocalResFinder));
		public static Icon DesignForm { get { return designForm; } }
	}
}
