/*
 * Stand-in for the chart library's store of a chart's annotations, edited by the annotations form.
 */
namespace DevExpress.XtraCharts {
	public partial class AnnotationRepository : AnnotationCollection {
	}
}
