/*
 * Stand-in for the data layer's choice between text and visual filter criteria display.
 */
namespace DevExpress.Data {
	public enum FilterCriteriaDisplayStyle {
		Visual,
		Text
	}
}
