/*
 * Stand-in for the reporting engine's cross-tab modifier: inserts a field for a data member into
 * one of the cross tab's field collections and renames a field.
 */
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabModifier {
		public void InsertField(CollectionKind collectionKind, string fieldName, int index, DataInfo dataInfo) {
			if(crossTab.DataSource == null && dataInfo != null)
				crossTab.DataSource = dataInfo.Source;
			switch(collectionKind) {
				case CollectionKind.Data:
					crossTab.DataFields.Insert(index, new CrossTabDataField { FieldName = fieldName });
					break;
				case CollectionKind.Column:
					crossTab.ColumnFields.Insert(index, new CrossTabColumnField { FieldName = fieldName });
					break;
				case CollectionKind.Row:
					crossTab.RowFields.Insert(index, new CrossTabRowField { FieldName = fieldName });
					break;
			}
		}
		public void SetFieldName(CrossTabFieldBase field, string fieldName) {
			field.FieldName = fieldName;
		}
	}
}
