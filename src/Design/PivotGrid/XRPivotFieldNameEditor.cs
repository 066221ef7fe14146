/*
 * Field-name editor for report pivot grids that supplies the data source and data member to list
 * fields from. GetDataInfo resolves the edited object to pivot data, either directly from a data
 * container or through the owner of a sort-by-summary info. With an OLAP connection string it
 * returns the design-time OLAP data source object with an empty member; otherwise it returns the
 * grid's effective data source and its DataMember. It returns null whenever the resolved data is
 * not XRPivotGridData.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.Design.PivotGrid {
    public class XRPivotFieldNameEditor : FieldNameEditorBase {
        protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
            XRPivotGridData viewInfoData = GetViewInfoData(context) as XRPivotGridData;
            if(viewInfoData == null)
                return null;
            if(!string.IsNullOrEmpty(viewInfoData.OLAPConnectionString))
                return new Pair<object, string>(viewInfoData.GetDesignOLAPDataSourceObject(), string.Empty);
            return new Pair<object, string>(viewInfoData.XRPivotGrid.GetEffectiveDataSource(), viewInfoData.XRPivotGrid.DataMember);
        }
        static PivotGridData GetViewInfoData(ITypeDescriptorContext context) {
            object instance = DXObjectWrapper.GetInstance(context);
            if(instance is IPivotGridDataContainer) return ((IPivotGridDataContainer)instance).Data;
            if(instance is PivotGridFieldSortBySummaryInfo) {
                IPivotGridDataContainer container = ((PivotGridFieldSortBySummaryInfo)instance).Owner as IPivotGridDataContainer;
                if(container != null) return container.Data;
            }
            return null;
        }
    }
}
