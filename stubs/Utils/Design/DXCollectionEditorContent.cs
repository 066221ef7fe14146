/*
 * Stand-in for the UI suite's content of a collection editor form: a toolbar with add and remove
 * buttons over the item list, a property grid of the selected items and, when there is one, the
 * preview pane.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Design {
	[ToolboxItem(false)]
	public partial class DXCollectionEditorContent : UserControl {
		protected virtual int ListBoxPanelDefaultWidth { get { return 220; } }
		protected virtual int GridPanelDefaultWidth { get { return 280; } }
		protected virtual int ToolbarGroupIndent { get { return 6; } }
		protected virtual void UpdateParentSize(Size previewContainerSize) {
			Form form = FindForm();
			if(form != null)
				form.Width += previewContainerSize.Width;
		}
		internal ListBox ItemList { get; private set; }
		internal PropertyGrid PropertyGrid { get; private set; }
		internal Button AddButton { get; private set; }
		internal Button RemoveButton { get; private set; }
		internal void CreateLayout(bool allowMultiSelect, Control preview) {
			ItemList = new ListBox() { Name = "itemList", Dock = DockStyle.Fill, IntegralHeight = false, SelectionMode = allowMultiSelect ? SelectionMode.MultiExtended : SelectionMode.One };
			AddButton = new Button() { Name = "addButton", Text = "Add", AutoSize = true, Dock = DockStyle.Left };
			RemoveButton = new Button() { Name = "removeButton", Text = "Remove", AutoSize = true, Dock = DockStyle.Left };
			Panel toolbar = new Panel() { Dock = DockStyle.Top, Height = AddButton.PreferredSize.Height + 4 };
			toolbar.Controls.Add(RemoveButton);
			toolbar.Controls.Add(new Panel() { Dock = DockStyle.Left, Width = ToolbarGroupIndent });
			toolbar.Controls.Add(AddButton);
			Panel listPanel = new Panel() { Dock = DockStyle.Left, Width = ListBoxPanelDefaultWidth };
			listPanel.Controls.Add(ItemList);
			listPanel.Controls.Add(toolbar);
			PropertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = preview == null ? DockStyle.Fill : DockStyle.Left, Width = GridPanelDefaultWidth, ToolbarVisible = false };
			if(preview != null) {
				preview.Dock = DockStyle.Fill;
				Controls.Add(preview);
			}
			Controls.Add(PropertyGrid);
			Controls.Add(listPanel);
			if(preview != null)
				UpdateParentSize(preview.Size);
		}
	}
}
