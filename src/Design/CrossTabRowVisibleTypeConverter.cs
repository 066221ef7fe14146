/*
 * Converter of a cross-tab cell's row visibility in its smart tag.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Design {
	public class CrossTabRowVisibleTypeConverter : BooleanConverter {
	}
}
