/*
 * Stand-in part of the reporting engine's report wizard model: the page settings, the binding
 * style, and the data the report's fields come from (a schema of its fields, or the data source
 * itself with its member).
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.Wizards {
	public partial class ReportModel {
		public bool TryUseExpressions { get; set; }
		public GraphicsUnit Unit { get; set; } = GraphicsUnit.Inch;
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public bool Portrait { get; set; } = true;
		public SizeF PaperSize { get; set; }
		public MarginsFloat Margins { get; set; }
		public object DataSchema { get; set; }
		public object RealDataSource { get; set; }
		public string RealDataMember { get; set; }
	}
}
