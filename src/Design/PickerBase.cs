/*
 * Base of the drop-down lists that pick one name for a property. Start fills the list, with a
 * "(none)" entry unless a picker leaves it out, and marks the current name; it does not open the
 * drop-down. Choosing an entry in the open list makes it ItemName and closes the drop-down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public abstract class PickerBase : ListBox {
		protected const string NoneString = "(none)";
		protected ITypeDescriptorContext context;
		protected IWindowsFormsEditorService editorService;
		bool starting;
		protected PickerBase() {
			IntegralHeight = false;
			Height = 150;
			BorderStyle = BorderStyle.None;
		}
		public string ItemName { get; private set; }
		protected abstract string[] GetItemNames();
		protected virtual void AddNoneString() {
			Items.Add(NoneString);
		}
		public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, string value) {
			this.context = context;
			this.editorService = editorService;
			starting = true;
			try {
				Items.Clear();
				AddNoneString();
				Items.AddRange(GetItemNames());
				ItemName = value;
				SelectedItem = value;
			} finally {
				starting = false;
			}
		}
		public void End() {
			context = null;
			editorService = null;
		}
		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			if(starting || !Visible || SelectedItem == null)
				return;
			ItemName = (string)SelectedItem;
			if(editorService != null)
				editorService.CloseDropDown();
		}
	}
}
