/*
 * Converter of a cross-tab cell's column visibility in its smart tag.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Design {
	public class CrossTabColumnVisibleTypeConverter : BooleanConverter {
	}
}
