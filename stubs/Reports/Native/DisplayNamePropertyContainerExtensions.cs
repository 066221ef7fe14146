/*
 * Stand-in for the reporting engine's conversion of a property value shown with data-field display
 * names back to the real field names: with no display names in use the value is already real.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class DisplayNamePropertyContainerExtensions {
		public static string GetRealPropertyValue(this IDisplayNamePropertyContainer container, string value) {
			XRControl control = container as XRControl;
			if(!container.UseDisplayNames || control == null || control.Report == null)
				return value;
			return DevExpress.XtraReports.Expressions.Native.ReportExpressionEditorDescriptor.ToRealNamesSafe(control.Report, value);
		}
	}
}
