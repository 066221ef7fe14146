/*
 * Stand-in for the chart library's collection of a chart's annotations, which adds text and image
 * annotations under new names.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraCharts {
	public partial class AnnotationCollection : Collection<Annotation> {
		public Annotation AddTextAnnotation() {
			return AddAnnotation("Text Annotation ", false);
		}
		public Annotation AddImageAnnotation() {
			return AddAnnotation("Image Annotation ", true);
		}
		Annotation AddAnnotation(string prefix, bool isImage) {
			Annotation annotation = new Annotation(prefix + (Count + 1), isImage);
			Add(annotation);
			return annotation;
		}
	}
}
