/*
 * Edits a property of a component with the property's own editor, as the property grid would:
 * the editor gets a context for the component and property that reaches the designer's
 * services, a modal editor's dialog is shown over the designer, a drop-down editor's control drops
 * down at a given place of a given control until a pick, Escape or a click outside closes it, and
 * the value it returns is set back on the property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public static class EditorContextHelper {
		public static object EditValue(IDesigner designer, object component, string propertyName) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(component)[propertyName];
			UITypeEditor editor = property != null ? property.GetEditor(typeof(UITypeEditor)) as UITypeEditor : null;
			IServiceProvider provider = designer != null && designer.Component != null && designer.Component.Site != null ? new EditorService(designer.Component.Site) : null;
			if(editor == null || provider == null)
				return null;
			return EditValue(editor, new TypeDescriptorContext(provider, property, component), provider, property, component);
		}
		internal static object EditValue(UITypeEditor editor, ITypeDescriptorContext context, IServiceProvider provider, PropertyDescriptor property, object component) {
			object oldValue = property.GetValue(component);
			object newValue = editor.EditValue(context, provider, oldValue);
			if(!property.IsReadOnly && !Equals(newValue, oldValue))
				property.SetValue(component, newValue);
			return newValue;
		}
		internal sealed class EditorService : IServiceProvider, IWindowsFormsEditorService, IMessageFilter {
			readonly IServiceProvider provider;
			readonly Control owner;
			readonly Point location;
			public EditorService(IServiceProvider provider) {
				this.provider = provider;
			}
			public EditorService(IServiceProvider provider, Control owner, Point location) : this(provider) {
				this.owner = owner;
				this.location = location;
			}
			public ToolStripDropDown DropDown { get; private set; }
			public object GetService(Type serviceType) {
				return serviceType == typeof(IWindowsFormsEditorService) ? this : provider.GetService(serviceType);
			}
			public DialogResult ShowDialog(Form dialog) {
				return DialogRunner.ShowDialog(dialog, provider);
			}
			public void DropDownControl(Control control) {
				if(owner == null)
					return;
				DropDown?.Dispose();
				DropDown = new ToolStripDropDown();
				DropDown.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
				DropDown.Show(owner, location);
				Application.AddMessageFilter(this);
				try {
					while(DropDown.Visible) {
						Application.DoEvents();
						Thread.Sleep(10);
					}
				} finally {
					Application.RemoveMessageFilter(this);
				}
				Message escape = Message.Create(DropDown.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
				DropDown.PreProcessMessage(ref escape);
			}
			public void CloseDropDown() {
				DropDown?.Close();
			}
			bool IMessageFilter.PreFilterMessage(ref Message m) {
				Control target = Control.FromChildHandle(m.HWnd);
				if(m.Msg == 0x100 && (Keys)(int)m.WParam == Keys.Escape || (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && (target == null || target != DropDown && !DropDown.Contains(target)))
					CloseDropDown();
				return false;
			}
		}
	}
}
