/*
 * Converter of a table cell's can-grow and can-shrink settings in its smart tag.
 */
namespace DevExpress.XtraReports.Design {
	public class CellCanGrowCanShrinkConverter : CanGrowCanShrinkConverter {
	}
}
