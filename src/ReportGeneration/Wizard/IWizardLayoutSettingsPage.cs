/*
 * Layout settings page of the report wizard. It holds four float margins, a paper size chosen by
 * id and a GraphicsUnit, and shows a document preview. Events report margin, page, paper-kind and
 * unit changes, and FillPageSizeList supplies the paper sizes to pick from.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.ReportGeneration.Wizard.Views;
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
	public interface IWizardLayoutSettingsPage {
		float LeftMargin { get; set; }
		float RightMargin { get; set; }
		float TopMargin { get; set; }
		float BottomMargin { get; set; }

		/// <summary>
		/// Write-only: text can be set for display but not read back through this contract.
		/// </summary>
		string PaperKindFormattedText { set; }
		int SelectedPaperKindId { get; set; }

		GraphicsUnit Unit { get; set; }

		CustomDocumentViewer DocumentPreview { get; }

		event MarginsChangeEventHandler AfterMarginsChange;
		event System.EventHandler SettingsPageChanged;
		event System.EventHandler SelectedPaperKindChanged;
		event System.EventHandler UnitChanged;
		void FillPageSizeList(IEnumerable<PaperKindViewInfo> paperKinds);
	}
}
