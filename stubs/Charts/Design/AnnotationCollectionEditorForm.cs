/*
 * Stand-in for the chart library's annotations editor form: a form over a chart's annotations.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraCharts.Native;

namespace DevExpress.XtraCharts.Design {
	public partial class AnnotationCollectionEditorForm : Form {
		public AnnotationCollectionEditorForm(AnnotationRepository annotations) {
			Annotations = annotations;
			Text = "Annotations";
		}
		public AnnotationRepository Annotations { get; }
		public Chart Chart { get; private set; }
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
		public void Initialize(Chart chart) {
			Chart = chart;
		}
	}
}
