/*
 * A span of the script text that a picked completion replaces.
 */
namespace DevExpress.XtraReports.Design.CodeCompletion {
	public class PlaceHolder {
	}
}
