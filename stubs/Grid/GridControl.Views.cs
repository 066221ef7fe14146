/*
 * Stand-in for the grid library's grid control: the views it holds and the editor settings its
 * cells can use.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid {
	public partial class GridControl {
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
	}
}
