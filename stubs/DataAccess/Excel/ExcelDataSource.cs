/*
 * Stand-in for the data layer's data source component over an Excel workbook.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.Excel {
	public partial class ExcelDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
