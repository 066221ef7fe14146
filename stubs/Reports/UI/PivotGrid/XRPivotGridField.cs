/*
 * Stand-in for the reporting engine's pivot grid field: a named component of a pivot grid, its
 * field name chosen with the report pivot field-name editor.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.PivotGrid {
	[ToolboxItem(false)]
	public partial class XRPivotGridField : Component {
		string name;
		public string Name {
			get { return Site != null ? Site.Name : name; }
			set {
				name = value;
				if(Site != null)
					Site.Name = value;
			}
		}
		[Editor("DevExpress.XtraReports.Design.PivotGrid.XRPivotFieldNameEditor, Designer", typeof(System.Drawing.Design.UITypeEditor))]
		public string FieldName { get; set; }
	}
}
