/*
 * Stand-in for the grid library's base of views: a named component that shows a grid control's
 * data and can refresh it, and settles its settings when its batch initialization ends.
 */
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base {
	public partial class BaseView : Component, ISupportInitialize {
		public string Name { get; set; }
		public virtual void RefreshData() {
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
			OnEndInit();
		}
		protected virtual void OnEndInit() {
		}
	}
}
