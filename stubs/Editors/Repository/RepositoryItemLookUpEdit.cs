/*
 * Stand-in for the editors library's lookup editor settings: the list it picks from, the member
 * that gives the value and the one it shows, and its columns.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit {
		readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();
		public object DataSource { get; set; }
		public string ValueMember { get; set; } = string.Empty;
		public string DisplayMember { get; set; } = string.Empty;
		public bool ShowHeader { get; set; } = true;
		public List<LookUpColumnInfo> Columns { get { return columns; } }
	}
}
