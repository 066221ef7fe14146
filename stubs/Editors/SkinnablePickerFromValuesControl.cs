/*
 * Stand-in for the UI suite's drop-down control that lists a set of values: the list marks the
 * current value, and choosing an entry makes its value EditValue and closes the drop-down.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	[ToolboxItem(false)]
	public partial class SkinnablePickerFromValuesControl : UserControl {
		protected ImageListBoxControl listBox;
		protected ICollection values;
		readonly SkinnablePickerFromValuesEditor editor;
		bool started;
		public SkinnablePickerFromValuesControl(SkinnablePickerFromValuesEditor editor, object editValue, ICollection values) {
			this.editor = editor;
			this.values = values;
			EditValue = editValue;
			InitializeListBox();
			listBox.BorderStyle = BorderStyles.NoBorder;
			listBox.Dock = DockStyle.Fill;
			listBox.SelectedItem = editValue;
			listBox.SelectedIndexChanged += (s, e) => OnValuePicked();
			Controls.Add(listBox);
			Height = System.Math.Min(listBox.ItemHeight * listBox.ItemCount + 4, 300);
			started = true;
		}
		public object EditValue { get; private set; }
		internal IWindowsFormsEditorService EditorService { get; set; }
		protected virtual void InitializeListBox() {
			listBox = new ImageListBoxControl();
			foreach(object value in values)
				listBox.Items.Add(value);
		}
		void OnValuePicked() {
			if(!started || listBox.SelectedIndex < 0)
				return;
			EditValue = listBox.Items[listBox.SelectedIndex].Value;
			if(EditorService != null)
				EditorService.CloseDropDown();
		}
	}
}
