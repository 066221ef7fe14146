/*
 * Converter of a label's can-grow and can-shrink settings in its smart tag.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Design {
	public class CanGrowCanShrinkConverter : BooleanConverter {
	}
}
