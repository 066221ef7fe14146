/*
 * Stand-in for the export library's source of the grid view a report is generated from.
 */
namespace DevExpress.XtraExport.Helpers {
	public partial interface IGridViewFactoryBase {
	}
}
