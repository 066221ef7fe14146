/*
 * Base of the drop-down lists that pick a type for a property. Start fills the list with "(none)"
 * and the types a picker offers, shown by full name, and marks the current type; it does not open
 * the drop-down. Choosing an entry makes its name TypeName (empty for "(none)") and closes the
 * drop-down. A type is named by its assembly-qualified name, so the designer host resolves it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public abstract class TypePickerBase : ListBox {
		const string NoneString = "(none)";
		IWindowsFormsEditorService editorService;
		bool starting;
		protected TypePickerBase() {
			IntegralHeight = false;
			Height = 150;
			BorderStyle = BorderStyle.None;
		}
		public string TypeName { get; private set; }
		protected abstract Type[] GetTypes(ITypeDescriptorContext context);
		public string GetTypeName(Type type) {
			return type.AssemblyQualifiedName;
		}
		public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, string typeName) {
			this.editorService = editorService;
			starting = true;
			try {
				Items.Clear();
				Items.Add(NoneString);
				Type[] types = GetTypes(context).OrderBy(type => type.FullName).ToArray();
				Items.AddRange(types);
				TypeName = typeName;
				SelectedItem = types.FirstOrDefault(type => GetTypeName(type) == typeName) ?? (object)NoneString;
			} finally {
				starting = false;
			}
		}
		public void End() {
			editorService = null;
		}
		protected override void OnFormat(ListControlConvertEventArgs e) {
			Type type = e.ListItem as Type;
			if(type != null)
				e.Value = type.FullName;
			base.OnFormat(e);
		}
		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			if(starting || !Visible || SelectedItem == null)
				return;
			Type type = SelectedItem as Type;
			TypeName = type != null ? GetTypeName(type) : string.Empty;
			if(editorService != null)
				editorService.CloseDropDown();
		}
	}
}
