/*
 * Stand-in for the vertical grid library's property grid editing: a double click on a value cell
 * opens the property's editor (a dialog, or a drop-down served by the grid that a pick, Escape or
 * a click outside closes) or a text box whose text, on Enter or leaving it, is converted and set on
 * every selected object (on its value that holds a sub-property, announced as a change of the
 * object's property), in one designer transaction.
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
		/// <summary>
		/// A plain WinForms TextBox or the property's UITypeEditor edits the value here, not the
		/// library's in-place editors, so the RepositoryItem chosen in CustomRecordCellEdit never
		/// edits a cell.
		/// </summary>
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
			component = GetRowOwner(row, component);
			UITypeEditor editor = property.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
			RowEditorContext context = new RowEditorContext(this, property, component);
			if(editor != null && editor.GetEditStyle(context) != UITypeEditorEditStyle.None) {
				object oldValue = property.GetValue(component);
				object newValue = editor.EditValue(context, context, oldValue);
				if(!Equals(oldValue, newValue) && !property.IsReadOnly)
					SetRowValue(row, newValue);
				return;
			}
			if(property.IsReadOnly || property.Converter == null || !property.Converter.CanConvertFrom(context, typeof(string)))
				return;
			HideValueBox();
			valueBox = new TextBox() { Bounds = ViewInfo[row].ValueBounds, Text = property.Converter.ConvertToString(context, property.GetValue(component)) };
			valueBox.KeyDown += (s, e) => {
				if(e.KeyCode == Keys.Enter)
					CommitValueBox(row, context);
				else if(e.KeyCode == Keys.Escape)
					HideValueBox();
			};
			valueBox.Leave += (s, e) => CommitValueBox(row, context);
			Controls.Add(valueBox);
			valueBox.Focus();
		}
		void CommitValueBox(BaseRow row, ITypeDescriptorContext context) {
			TextBox box = valueBox;
			if(box == null)
				return;
			valueBox = null;
			try {
				SetRowValue(row, row.Descriptor.Converter.ConvertFromString(context, box.Text));
			} catch(Exception e) {
				MessageBox.Show(this, e.Message);
			} finally {
				Controls.Remove(box);
				box.Dispose();
			}
		}
		void HideValueBox() {
			TextBox box = valueBox;
			if(box == null)
				return;
			valueBox = null;
			Controls.Remove(box);
			box.Dispose();
		}
		void SetRowValue(BaseRow row, object value) {
			IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
			IComponentChangeService changeService = row.ParentRow != null ? GetService(typeof(IComponentChangeService)) as IComponentChangeService : null;
			BaseRow topRow = row;
			while(topRow.ParentRow != null)
				topRow = topRow.ParentRow;
			DesignerTransaction transaction = host?.CreateTransaction(string.Format("Change {0}", row.Descriptor.Name));
			try {
				foreach(object selected in SelectedObjects) {
					changeService?.OnComponentChanging(selected, topRow.Descriptor);
					row.Descriptor.SetValue(GetRowOwner(row, selected), value);
					changeService?.OnComponentChanged(selected, topRow.Descriptor, null, null);
				}
				transaction?.Commit();
			} catch {
				transaction?.Cancel();
				throw;
			}
			RetrieveFields();
		}
		class RowEditorContext : ITypeDescriptorContext, IWindowsFormsEditorService, IMessageFilter {
			readonly PropertyGridControl grid;
			const int WM_KEYDOWN = 0x100, WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
			Form dropDown;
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
				dropDown = new Form() { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = Cursor.Position, ClientSize = control.Size, Font = grid.Font };
				dropDown.Controls.Add(control);
				grid.Capture = false;
				dropDown.Show(grid.FindForm());
				control.Focus();
				Application.AddMessageFilter(this);
				try {
					while(dropDown != null && dropDown.Visible)
						Application.DoEvents();
				} finally {
					Application.RemoveMessageFilter(this);
				}
				dropDown?.Controls.Clear();
				dropDown?.Dispose();
				dropDown = null;
				grid.Focus();
			}
			public void CloseDropDown() {
				dropDown?.Hide();
			}
			public bool PreFilterMessage(ref Message m) {
				Control target = Control.FromChildHandle(m.HWnd);
				bool escape = m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.Escape;
				if(escape || (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN) && (target == null || target != dropDown && !dropDown.Contains(target)))
					CloseDropDown();
				return escape;
			}
			public DialogResult ShowDialog(Form dialog) {
				return dialog.ShowDialog(grid);
			}
		}
	}
}
