/*
 * Stand-in for the vertical grid library's property grid editing: a double click on a value cell
 * opens the property's editor (a dialog or a drop-down, served by the grid) or a text box whose
 * text, on Enter or leaving it, is converted and set on every selected object, in one designer
 * transaction.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid {
	public partial class PropertyGridControl {
		TextBox valueBox;
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);
			VGridHitInfo hitInfo = CalcHitInfo(e.Location);
			if(hitInfo.HitInfoType == HitInfoTypeEnum.Value && hitInfo.Row != null)
				ShowRowEditor(hitInfo.Row);
		}
		internal void ShowRowEditor(BaseRow row) {
			PropertyDescriptor property = row.Descriptor;
			object component = SelectedObject;
			if(component == null)
				return;
			UITypeEditor editor = property.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
			RowEditorContext context = new RowEditorContext(this, property, component);
			if(editor != null && editor.GetEditStyle(context) != UITypeEditorEditStyle.None) {
				object oldValue = property.GetValue(component);
				object newValue = editor.EditValue(context, context, oldValue);
				if(!Equals(oldValue, newValue) && !property.IsReadOnly)
					SetRowValue(property, newValue);
				return;
			}
			if(property.IsReadOnly || property.Converter == null || !property.Converter.CanConvertFrom(context, typeof(string)))
				return;
			HideValueBox();
			valueBox = new TextBox() { Bounds = ViewInfo[row].ValueBounds, Text = property.Converter.ConvertToString(context, property.GetValue(component)) };
			valueBox.KeyDown += (s, e) => {
				if(e.KeyCode == Keys.Enter)
					CommitValueBox(property, context);
				else if(e.KeyCode == Keys.Escape)
					HideValueBox();
			};
			valueBox.Leave += (s, e) => CommitValueBox(property, context);
			Controls.Add(valueBox);
			valueBox.Focus();
		}
		void CommitValueBox(PropertyDescriptor property, ITypeDescriptorContext context) {
			TextBox box = valueBox;
			if(box == null)
				return;
			valueBox = null;
			try {
				SetRowValue(property, property.Converter.ConvertFromString(context, box.Text));
			} catch(Exception e) {
				MessageBox.Show(this, e.Message);
			} finally {
				Controls.Remove(box);
				box.Dispose();
			}
		}
		void HideValueBox() {
			if(valueBox == null)
				return;
			Controls.Remove(valueBox);
			valueBox.Dispose();
			valueBox = null;
		}
		void SetRowValue(PropertyDescriptor property, object value) {
			IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
			DesignerTransaction transaction = host?.CreateTransaction(string.Format("Change {0}", property.Name));
			try {
				foreach(object selected in SelectedObjects)
					property.SetValue(selected, value);
				transaction?.Commit();
			} catch {
				transaction?.Cancel();
				throw;
			}
			RetrieveFields();
		}
		class RowEditorContext : ITypeDescriptorContext, IWindowsFormsEditorService {
			readonly PropertyGridControl grid;
			ToolStripDropDown dropDown;
			public RowEditorContext(PropertyGridControl grid, PropertyDescriptor property, object instance) {
				this.grid = grid;
				PropertyDescriptor = property;
				Instance = instance;
			}
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public object Instance { get; private set; }
			public IContainer Container { get { return ((Instance as object[])?.FirstOrDefault() as IComponent ?? Instance as IComponent)?.Site?.Container; } }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
			public object GetService(Type serviceType) {
				return serviceType == typeof(IWindowsFormsEditorService) ? this : grid.GetService(serviceType);
			}
			public void DropDownControl(Control control) {
				dropDown = new ToolStripDropDown() { AutoClose = true };
				dropDown.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size });
				dropDown.Show(grid, grid.PointToClient(Cursor.Position));
				while(dropDown != null && dropDown.Visible)
					Application.DoEvents();
				dropDown?.Items.Clear();
				dropDown?.Dispose();
				dropDown = null;
			}
			public void CloseDropDown() {
				dropDown?.Close();
			}
			public DialogResult ShowDialog(Form dialog) {
				return dialog.ShowDialog(grid);
			}
		}
	}
}
