/*
 * Lets a user pick a data field name from a drop-down popup. The repository item gives each editor
 * a popup container. It builds a picker just before the popup opens and, on a normal close, writes
 * the picker's result into the editor's value. The single picker field is shared by both handlers.
 * It is disposed after every close and rebuilt on the next open, because the open handler also
 * checks IsDisposed. Subclasses decide how a new picker is started.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design {
    abstract class FieldNameRepositoryItem : RepositoryItemPopupContainerEdit {
        IPopupFieldNamePicker picker;

        protected abstract void StartPicker(IPopupFieldNamePicker picker, PopupContainerEdit edit);

        public FieldNameRepositoryItem() {
            this.PopupControl = new PopupContainerControl();

            this.QueryPopUp += PopupRepositoryItemComboBox_QueryPopUp;
            this.Closed += PopupRepositoryItemComboBox_Closed;
        }

        void PopupRepositoryItemComboBox_QueryPopUp(object sender, CancelEventArgs e) {
            var popupContainerEdit = (PopupContainerEdit)sender;
            // The flag starts true, so if creating or starting the picker throws, the finally
            // block cancels the popup; only a completed try lets it open.
            var handled = true;
            try {
                // A live picker is reused; one disposed by the Closed handler is replaced.
                if(picker == null || picker.IsDisposed) {
                    picker = CreatePicker();
                    if(picker != null) {
                        picker.Width = popupContainerEdit.Width;
                        StartPicker(picker, popupContainerEdit);
                    }
                }
                handled = false;
            }
            finally {
                e.Cancel = handled;
            }
        }

        protected virtual IPopupFieldNamePicker CreatePicker() {
            return new PopupFieldNamePicker();
        }

        public override BaseEdit CreateEditor() {
            return new PopupContainerEdit();
        }

        void PopupRepositoryItemComboBox_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
            var popupContainerEdit = (PopupContainerEdit)sender;
            if(picker != null) {
                // Only a normal close commits the picked name; a cancelled popup leaves EditValue
                // as it was, yet the picker is still disposed.
                if(e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
                    popupContainerEdit.EditValue = picker.EndFieldNamePicker();
                picker.Dispose();
            }
        }
        protected override void Dispose(bool disposing) {
            if(disposing) {
                this.QueryPopUp -= PopupRepositoryItemComboBox_QueryPopUp;
                this.Closed -= PopupRepositoryItemComboBox_Closed;
                if(picker != null) {
                    picker.Dispose();
                    picker = null;
                }
            }
            base.Dispose(disposing);
        }
    }

}
