/*
 * The control property an expression on a property path sets: its first segment, announced as
 * changed with the expression bindings.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRComponentDesigner {
		public static string GetStylePropertyName(string fieldName) {
			return fieldName.Split('.')[0];
		}
	}
}
