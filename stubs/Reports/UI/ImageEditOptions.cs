/*
 * Stand-in for the reporting engine's options that let a picture be edited in the document
 * preview, with the image editor picked in the designer by the project's image editor name editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ImageEditOptions : EditOptions {
		[Editor("DevExpress.XtraReports.Design.EditorNameImageEditor, Designer", typeof(UITypeEditor))]
		public override string EditorName { get { return base.EditorName; } set { base.EditorName = value; } }
	}
}
