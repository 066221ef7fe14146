/*
 * Stand-in for the filter editor control: a frame around a filter control that edits the same
 * filter string.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraFilterEditor {
	public partial class FilterEditorControl : UserControl {
		readonly FilterControl filterControl = new FilterControl { Dock = DockStyle.Fill, Name = "filterControl" };
		public FilterEditorControl() {
			Controls.Add(filterControl);
		}
		public FilterControl FilterControl { get { return filterControl; } }
		public string FilterString {
			get { return filterControl.FilterString; }
			set { filterControl.FilterString = value; }
		}
	}
}
