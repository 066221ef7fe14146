/*
 * Contract of a filter editor dialog that hands back the filter string the user accepted.
 */
namespace DevExpress.XtraReports.Design.FilterString {
	interface IFilterStringContainer {
		string FilterString { get; }
	}
}
