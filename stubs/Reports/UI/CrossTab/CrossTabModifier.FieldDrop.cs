/*
 * Stand-in for the reporting engine's cross-tab modifier: inserts a field (or a new one for a data
 * member) into one of the cross tab's field collections, its name made relative to the cross tab's
 * data member, laying out its cells again, and renames a field.
 */
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabModifier {
		public void InsertField(CollectionKind collectionKind, string fieldName, int index, DataInfo dataInfo) {
			CrossTabFieldBase field = collectionKind == CollectionKind.Data ? new CrossTabDataField() : collectionKind == CollectionKind.Row ? (CrossTabFieldBase)new CrossTabRowField() : new CrossTabColumnField();
			field.FieldName = fieldName;
			InsertField(field, index, dataInfo);
		}
		public virtual void InsertField(CrossTabFieldBase field, int index, DataInfo dataInfo = null) {
			if(crossTab.DataSource == null && dataInfo != null)
				crossTab.DataSource = dataInfo.Source;
			field.FieldName = ExpressionBindingHelper.NormalizeDataMemberCore(field.FieldName, crossTab.DataMember);
			switch(field.CollectionKind) {
				case CollectionKind.Data:
					crossTab.DataFields.Insert(index, (CrossTabDataField)field);
					break;
				case CollectionKind.Column:
					crossTab.ColumnFields.Insert(index, (CrossTabColumnField)field);
					break;
				case CollectionKind.Row:
					crossTab.RowFields.Insert(index, (CrossTabRowField)field);
					break;
			}
			RebuildCells();
		}
		public virtual void SetFieldName(CrossTabFieldBase field, string fieldName) {
			field.FieldName = fieldName;
		}
	}
}
