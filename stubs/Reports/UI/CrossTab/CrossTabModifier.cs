/*
 * Stand-in for the reporting engine's cross-tab modifier: tells which of a cross tab's field
 * collections a value is, and replaces the fields of one collection, laying out the cells again.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabModifier {
		readonly XRCrossTab crossTab;
		public CrossTabModifier(XRCrossTab crossTab) {
			this.crossTab = crossTab;
		}
		public static CollectionKind GetCollectionKind(XRCrossTab crossTab, object collection) {
			if(collection == crossTab.DataFields || collection is IEnumerable<CrossTabDataField>)
				return CollectionKind.Data;
			if(collection == crossTab.RowFields || collection is IEnumerable<CrossTabRowField>)
				return CollectionKind.Row;
			return CollectionKind.Column;
		}
		public virtual void UpdateFields(CollectionKind collectionKind, IList<CrossTabFieldBase> fields) {
			switch(collectionKind) {
				case CollectionKind.Data:
					Replace(crossTab.DataFields, fields);
					break;
				case CollectionKind.Column:
					Replace(crossTab.ColumnFields, fields);
					break;
				case CollectionKind.Row:
					Replace(crossTab.RowFields, fields);
					break;
			}
			RebuildCells();
		}
		static void Replace<T>(CrossTabFieldCollection<T> collection, IList<CrossTabFieldBase> fields) where T : CrossTabFieldBase {
			collection.Clear();
			foreach(T field in fields.OfType<T>())
				collection.Add(field);
		}
	}
}
