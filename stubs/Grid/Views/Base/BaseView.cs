/*
 * Stand-in for the grid library's base of views: a named component that shows a grid control's
 * data and can refresh it.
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
		}
	}
}
