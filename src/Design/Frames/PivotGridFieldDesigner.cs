/*
 * Fills the pivot grid field designer's list with data fields shown by their localized captions
 * while binding their raw names as values. GetDataFieldList builds and stores the pairs that
 * GetFieldName later reads by index, so it must run first.
 */
using DevExpress.XtraPivotGrid.Design;
using System.Collections;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
namespace DevExpress.XtraReports.Design.Frames {
	public class PivotGridFieldDesigner : FieldDesigner {
		#region Fields
		FieldInfo[] fieldInfos;
		#endregion
		protected override string GroupControlColumnsText { get { return DesignSR.PivotGridFrame_Fields_ColumnsText; } }
		protected override string DescriptionText {
			get {
				// When VisibleList is true, the second description sentence is appended after a
				// space.
				if(VisibleList)
					return DesignSR.PivotGridFrame_Fields_DescriptionText1 + " " + DesignSR.PivotGridFrame_Fields_DescriptionText2;
				else
					return DesignSR.PivotGridFrame_Fields_DescriptionText1;
			}
		}		
		public PivotGridFieldDesigner() {
			// These strings must match the FieldInfo property names, or the list binding breaks.
			FieldList.ValueMember = "Name";
			FieldList.DisplayMember = "DisplayName";
		}
		protected override ICollection GetDataFieldList() {
			string[] fieldNames = GetFieldListCore();
			// A null name list returns null and leaves fieldInfos holding any earlier array.
			if(fieldNames == null)
				return null;
			fieldInfos = new FieldInfo[fieldNames.Length];
			IPivotGridDataSource dataSource = ((IPivotGridViewInfoDataOwner)PivotGrid).DataViewInfo.PivotDataSource;
			for(int i = 0; i < fieldInfos.Length; i++) {
				fieldInfos[i] = new FieldInfo(fieldNames[i], dataSource.Schema.GetLocalizedFieldCaption(fieldNames[i]));
			}
			return fieldInfos;
		}
		protected override string GetFieldName(int index) {
			return fieldInfos[index].Name;
		}
	}
}
