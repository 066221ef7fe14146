/*
 * Stand-in for the data layer's provider of the sheets and columns of an Excel file.
 */
namespace DevExpress.DataAccess.Excel {
	public partial class ExcelSchemaProvider {
	}
}
