/*
 * Wizard start page: a grid view factory and the set of grid views to choose from.
 */
using System.Collections.Generic;
using DevExpress.XtraExport.Helpers;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
	public interface IWizardStartPageView {
		IGridViewFactoryBase View { get; }
		IEnumerable<GridView> Components { get; set; }
	}
}
