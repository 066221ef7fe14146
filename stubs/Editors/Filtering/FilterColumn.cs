/*
 * Stand-in for the filter control's column: a field a condition can test, with its caption, type
 * and the columns nested under it.
 */
using System;

namespace DevExpress.XtraEditors.Filtering {
	public partial class FilterColumn {
		readonly FilterColumnCollection children = new FilterColumnCollection();
		public FilterColumn(string fieldName, string caption, Type columnType) {
			FieldName = fieldName;
			ColumnCaption = caption;
			ColumnType = columnType;
		}
		public string FieldName { get; private set; }
		public string ColumnCaption { get; private set; }
		public Type ColumnType { get; private set; }
		public FilterColumnCollection Children { get { return children; } }
		public bool HasChildren { get { return children.Count > 0; } }
		public override string ToString() {
			return ColumnCaption;
		}
	}
}
