/*
 * Stand-in for the data layer's interface of settings that choose a filter criteria display style.
 */
namespace DevExpress.Data {
	public interface ISupportFilterCriteriaDisplayStyle {
		FilterCriteriaDisplayStyle DisplayStyle { get; }
	}
}
