/*
 * Stand-in for the reporting engine's pivot grid field: a named component of a pivot grid.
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
		public string FieldName { get; set; }
	}
}
