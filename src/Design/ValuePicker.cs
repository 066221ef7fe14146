/*
 * Drop-down list that shows a fixed set of values and reports the one the user chose. Start fills
 * the list, selects the item equal to the current value, and blocks in DropDownControl. Enter, a
 * click or a double-click then records the item and closes the drop-down. EditValue keeps the
 * starting value if no item was hit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraReports.Design {
	internal class ValuePicker : ImageListBoxControl {
		object editValue;
		IWindowsFormsEditorService editServ;

		public object EditValue {
			get { return editValue; }
		}

		public ValuePicker() {
			this.BorderStyle = BorderStyles.NoBorder;
		}

		public void Start(IWindowsFormsEditorService editServ, object editValue, System.Array values) {
			this.editServ = editServ;
			this.editValue = editValue;
			Items.Clear();
			int iIndex = 0;
			foreach(object obj in values) {
				// With an image list, item n gets image index n, so images must be in the same
				// order as the values.
				if(this.ImageList != null)
					Items.Add(obj, iIndex++);
				else
					Items.Add(obj);
				if(Equals(obj, editValue))
					SelectedItem = editValue;
			}
			editServ.DropDownControl(this);
		}

		protected override bool CanFocusListBox { get { return true; } }
		
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
			if(e.KeyData == Keys.Return)
				CloseDropDown(SelectedItem);
			base.OnPreviewKeyDown(e);
		}
		
		protected override void OnDoubleClick(EventArgs e) {
			base.OnDoubleClick(e);
			CloseDropDown();
		}
		
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			CloseDropDown();
		}

		void CloseDropDown() {
			CloseDropDown(FindItem(PointToClient(MousePosition)));
		}

		void CloseDropDown(object item) {
			if(item != null)
				editValue = ((ImageListBoxItem)item).Value;
			editServ.CloseDropDown();
		}

		protected object FindItem(Point pt) {
			for(int i = 0; i < Items.Count; i++) {
				if(GetItemRectangle(i).Contains(pt))
					return Items[i];
			}
			return null;
		}
	}
}
