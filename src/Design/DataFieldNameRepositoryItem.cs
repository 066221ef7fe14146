/*
 * Field-name popup over a data source: when the popup opens, the field picker is put in it and
 * started on the data source and data member this item is given, with the edited value as the
 * current field; picking a field closes the popup, which writes the field's name to the editor.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design {
	class DataFieldNameRepositoryItem : FieldNameRepositoryItem {
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		protected override void StartPicker(IPopupFieldNamePicker picker, PopupContainerEdit edit) {
			PopupContainerControl popupControl = edit.Properties.PopupControl;
			popupControl.Controls.Clear();
			popupControl.Controls.Add((Control)picker);
			popupControl.Size = ((Control)picker).Size;
			picker.Start(new PopupEditorService(edit), DataSource, DataMember, edit.EditValue, popupControl);
		}
		class PopupEditorService : IServiceProvider, IWindowsFormsEditorService {
			readonly PopupContainerEdit edit;
			public PopupEditorService(PopupContainerEdit edit) {
				this.edit = edit;
			}
			public object GetService(Type serviceType) {
				return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
			}
			public void CloseDropDown() {
				edit.ClosePopup();
			}
			public void DropDownControl(Control control) {
				throw new NotSupportedException();
			}
			public DialogResult ShowDialog(Form dialog) {
				throw new NotSupportedException();
			}
		}
	}
}
