/*
 * Component holding one localizable Text value, written to designer code or resources only when
 * non-empty.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	[DesignerCategory("")]
	class LocalizedStringHolder : Component {
		[System.ComponentModel.Localizable(true)]
		public string Text { get; set; }
		bool ShouldSerializeText() {
			return !string.IsNullOrEmpty(Text);
		}
	}
}
