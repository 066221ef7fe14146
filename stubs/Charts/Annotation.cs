/*
 * Stand-in for the chart library's annotation: a named note on a chart, of text or of an image.
 */
namespace DevExpress.XtraCharts {
	public partial class Annotation {
		public Annotation(string name, bool isImage) {
			Name = name;
			IsImage = isImage;
		}
		public string Name { get; set; }
		public bool IsImage { get; }
		public override string ToString() {
			return Name;
		}
	}
}
