/*
 * Stand-in for the bars library's item holding an editor: the editor's settings and its value,
 * with an event when the value changes.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars {
	public partial class BarEditItem : BarItem {
		object editValue;
		public RepositoryItem Edit { get; set; }
		public DefaultBoolean AutoFillWidthInMenu { get; set; }
		public object EditValue {
			get { return editValue; }
			set {
				if(Equals(editValue, value))
					return;
				editValue = value;
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public event EventHandler EditValueChanged;
	}
}
