/*
 * Stand-in for the editors' repository item: its name, and the Click event its editors raise.
 */
using System;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		public string Name { get; set; }
		public event EventHandler Click;
		internal void RaiseClick(BaseEdit editor, EventArgs e) {
			Click?.Invoke(editor, e);
		}
	}
}
