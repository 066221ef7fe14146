/*
 * Stand-in for the reporting engine's look-up settings of a fixed list of values, edited in the
 * designer by the project's look-up values editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Parameters {
	[DXDisplayName(typeof(StaticListLookUpSettings), "Static List")]
	public partial class StaticListLookUpSettings : LookUpSettings {
		readonly LookUpValueCollection lookUpValues = new LookUpValueCollection();
		[Editor("DevExpress.XtraReports.Design.LookUpValuesEditor, Designer", typeof(UITypeEditor))]
		public LookUpValueCollection LookUpValues { get { return lookUpValues; } }
	}
}
