/*
 * Stand-in for the data layer's view of a query result: its rows and the descriptors of its columns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo.DB;

namespace DevExpress.DataAccess.Native.Sql {
	public partial class DataView {
		public DataView(SelectStatementResultRow[] rows) {
			Rows = rows;
		}
		public SelectStatementResultRow[] Rows { get; private set; }
		public List<PropertyDescriptor> ColumnDescriptors { get; } = new List<PropertyDescriptor>();
	}
}
