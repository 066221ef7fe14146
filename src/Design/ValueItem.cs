/*
 * Pairs a value with display text; ToString returns that text so list controls show it instead of
 * the value.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	class ValueItem<T> {
		public T Value { get; private set; }
		private string displayName;
		public ValueItem(T value, string displayName) {
			this.Value = value;
			this.displayName = displayName;
		}
		public override string ToString() {
			return displayName;
		}
	}
}
