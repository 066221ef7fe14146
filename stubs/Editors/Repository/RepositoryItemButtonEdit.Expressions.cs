/*
 * Stand-in for a button editor's settings: the ButtonClick event raised for any editor using them.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemButtonEdit {
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) {
			ButtonClick?.Invoke(sender, e);
		}
	}
}
