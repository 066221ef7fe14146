/*
 * Stand-in for the reporting engine's scope in which a calculated field is hidden from the data
 * it is edited over, so its expression cannot name itself.
 */
using System;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native.ExpressionEditor {
	public partial class CalculatedFieldFilter : IDisposable {
		public static CalculatedFieldFilter Current { get; private set; }
		public static CalculatedFieldFilter Create(CalculatedField field, IDataContextService dataContextService) {
			return new CalculatedFieldFilter(field);
		}
		readonly CalculatedFieldFilter previous;
		CalculatedFieldFilter(CalculatedField field) {
			HiddenField = field;
			previous = Current;
			Current = this;
		}
		public CalculatedField HiddenField { get; private set; }
		public void Dispose() {
			if(Current == this)
				Current = previous;
		}
	}
}
