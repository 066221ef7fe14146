/*
 * Stand-in for the reporting engine's styles of a cross tab's areas, each chosen with the
 * project's cross-tab style editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI.CrossTab {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CrossTabStyles {
		const string StyleEditor = "DevExpress.XtraReports.Design.CrossTab.CrossTabStyleEditor, Designer";
		[Editor(StyleEditor, typeof(UITypeEditor))]
		public XRControlStyle GeneralStyle { get; set; }
		[Editor(StyleEditor, typeof(UITypeEditor))]
		public XRControlStyle HeaderAreaStyle { get; set; }
		[Editor(StyleEditor, typeof(UITypeEditor))]
		public XRControlStyle DataAreaStyle { get; set; }
		[Editor(StyleEditor, typeof(UITypeEditor))]
		public XRControlStyle TotalAreaStyle { get; set; }
	}
}
