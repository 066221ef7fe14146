/*
 * Stand-in for the reporting engine's options that let a control's content be edited in the
 * document preview, with the editor picked in the designer by the project's editor name editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EditOptions {
		public bool Enabled { get; set; }
		[Editor("DevExpress.XtraReports.Design.EditorNameTextEditor, Designer", typeof(UITypeEditor))]
		public virtual string EditorName { get; set; } = string.Empty;
	}
}
