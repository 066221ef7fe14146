/*
 * Finds the docking document that hosts a given control.
 */
using DevExpress.XtraBars.Docking2010.Views;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IDocumentOwner {
		BaseDocument GetDocument(Control control);
	}
}
