/*
 * The designer's property grid behind IPropertyGridService: the selected object goes to the grid,
 * and the item state saved before the grid is rebuilt is the object it showed.
 */
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public partial class PropertyGridService : IPropertyGridService {
		object savedObject;
		public PropertyGridService(PropertyGridControl propertyGrid) {
			PropertyGrid = propertyGrid;
		}
		public PropertyGridControl PropertyGrid { get; private set; }
		public bool ContainsFocus { get { return PropertyGrid != null && PropertyGrid.ContainsFocus; } }
		public object SelectedObject {
			get { return PropertyGrid?.SelectedObject; }
			set {
				if(PropertyGrid != null)
					PropertyGrid.SelectedObject = value;
			}
		}
		public void SaveItemState() {
			savedObject = SelectedObject;
		}
		public void RestoreItemState() {
			if(savedObject != null)
				SelectedObject = savedObject;
		}
	}
}
