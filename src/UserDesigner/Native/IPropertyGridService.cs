/*
 * Property grid access: focus, the selected object and a save/restore pair for item state.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IPropertyGridService {
		bool ContainsFocus { get; }
		object SelectedObject { get; set; }
		void SaveItemState();
		void RestoreItemState();
	}
}
