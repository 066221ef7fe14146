/*
 * Stand-in for the editors' repository item: its appearance, border style and the display text
 * its handlers give a value.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository {
	public partial class RepositoryItem {
		readonly AppearanceObject appearance = new AppearanceObject();
		public AppearanceObject Appearance { get { return appearance; } }
		public BorderStyles BorderStyle { get; set; }
		public event CustomDisplayTextEventHandler CustomDisplayText;
		internal string GetDisplayText(object value) {
			var args = new CustomDisplayTextEventArgs(value, value == null ? string.Empty : System.Convert.ToString(value));
			CustomDisplayText?.Invoke(this, args);
			return args.DisplayText;
		}
	}
}
