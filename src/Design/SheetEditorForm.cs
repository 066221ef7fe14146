/*
 * Dialog that edits one of a report's sheets (styles, formatting rules): the items listed by name,
 * the grid of the selected one, and buttons that add a new item to the designer and the sheet or
 * remove the selected one from both. Each change is made at once as one undoable change of the
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// T must be a component so the designer host can create and destroy items. The sheet list
	/// passed in is edited in place.
	/// </summary>
	public class SheetEditorForm<T> : Form where T : class, IComponent {
		readonly XtraReport report;
		readonly IServiceProvider provider;
		readonly IList<T> sheet;
		readonly string sheetPropertyName;
		readonly string transactionDescription;
		/// <summary>
		/// Each item is listed by its Name.
		/// </summary>
		readonly ListBox itemList = new ListBox() { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = DockStyle.Fill, ToolbarVisible = false };
		protected SheetEditorForm(XtraReport report, IServiceProvider provider, IList<T> sheet, string sheetPropertyName, string text, string listName, string transactionDescription) {
			this.report = report;
			this.provider = provider;
			this.sheet = sheet;
			this.sheetPropertyName = sheetPropertyName;
			this.transactionDescription = transactionDescription;
			itemList.Name = listName;
			Text = text;
			ClientSize = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			Button addButton = new Button() { Name = "addButton", Text = "Add" };
			Button removeButton = new Button() { Name = "removeButton", Text = "Remove" };
			// The close button is also the CancelButton, so Escape closes the dialog; the result
			// is OK either way.
			Button closeButton = new Button() { Name = "closeButton", Text = "Close", DialogResult = DialogResult.OK };
			addButton.Click += (s, e) => ChangeSheet(AddItem);
			removeButton.Click += (s, e) => ChangeSheet(RemoveItem);
			CancelButton = closeButton;
			SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
			FlowLayoutPanel listButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36 };
			listButtons.Controls.AddRange(new Control[] { addButton, removeButton });
			split.Panel1.Controls.Add(itemList);
			split.Panel1.Controls.Add(listButtons);
			split.Panel2.Controls.Add(propertyGrid);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(closeButton);
			// Docking is laid out from the last added control, so the button row takes the bottom
			// before the split container fills the rest.
			Controls.Add(split);
			Controls.Add(buttons);
			// Selecting an item shows it in the grid. A grid edit refreshes the list so a changed
			// name shows, and the selection is kept.
			itemList.SelectedIndexChanged += (s, e) => propertyGrid.SelectedObject = itemList.SelectedItem;
			propertyGrid.PropertyValueChanged += (s, e) => RefreshItems(itemList.SelectedItem);
			RefreshItems(null);
		}
		/// <summary>
		/// Rebuilds the list from the sheet and restores selected. When selected is null or no
		/// longer listed, as after a remove, the last item is selected. An empty sheet leaves
		/// nothing selected.
		/// </summary>
		void RefreshItems(object selected) {
			itemList.BeginUpdate();
			itemList.Items.Clear();
			foreach(T item in sheet)
				itemList.Items.Add(item);
			itemList.EndUpdate();
			itemList.SelectedItem = selected;
			if(itemList.SelectedIndex < 0 && itemList.Items.Count > 0)
				itemList.SelectedIndex = itemList.Items.Count - 1;
		}
		/// <summary>
		/// change runs between OnComponentChanging and OnComponentChanged for the sheet property,
		/// inside one transaction, so the designer records it as a single undoable change. A
		/// failure cancels the transaction, rethrows and skips the refresh.
		/// </summary>
		void ChangeSheet(Func<IDesignerHost, object> change) {
			IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
			IComponentChangeService changeService = (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
			PropertyDescriptor property = TypeDescriptor.GetProperties(report)[sheetPropertyName];
			DesignerTransaction transaction = host.CreateTransaction(transactionDescription);
			object selected;
			try {
				changeService.OnComponentChanging(report, property);
				selected = change(host);
				changeService.OnComponentChanged(report, property, null, null);
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
			RefreshItems(selected);
		}
		object AddItem(IDesignerHost host) {
			// The item is created through the host so it is sited in the designer, then appended
			// to the sheet. Returning it makes RefreshItems select it.
			T item = (T)host.CreateComponent(typeof(T));
			sheet.Add(item);
			return item;
		}
		object RemoveItem(IDesignerHost host) {
			// With nothing selected the sheet is left unchanged, though the change notifications
			// still run.
			T item = itemList.SelectedItem as T;
			if(item == null)
				return null;
			// The item is removed from the sheet before the host destroys it. Returning null makes
			// RefreshItems select the last item.
			sheet.Remove(item);
			host.DestroyComponent(item);
			return null;
		}
	}
}
