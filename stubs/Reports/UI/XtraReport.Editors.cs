/*
 * Stand-in for the reporting engine's report: its calculated fields, edited in the designer by
 * the project's calculated field collection editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		readonly CalculatedFieldCollection calculatedFields = new CalculatedFieldCollection();
		[Editor("DevExpress.XtraReports.Design.CalculatedFieldCollectionEditor, Designer", typeof(UITypeEditor))]
		public CalculatedFieldCollection CalculatedFields { get { return calculatedFields; } }
	}
}
