/*
 * Adds a choice of grid view type: plain, banded or advanced banded.
 */
namespace DevExpress.XtraReports.ReportGeneration.Wizard {
	public interface IWizardViewOptionsGeneral : IWizardOptionsView {
		ReportGeneratorGridViewType ViewType { get; set; }
	}
	public enum ReportGeneratorGridViewType { GridView, BandedGridView, AdvBandedGridView }
}
