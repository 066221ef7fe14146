/*
 * Stand-in for the UI suite's collection editor content: a list of the collection's items, a
 * property grid for the selected one, and buttons that add, remove and move items in the
 * collection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.Utils.UI {
	public partial class CollectionEditorContentControl : UserControl {
		readonly IServiceProvider provider;
		readonly CollectionEditor collectionEditor;
		readonly ListBox itemList = new ListBox() { Name = "itemList", Dock = DockStyle.Fill, IntegralHeight = false };
		readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = DockStyle.Fill, ToolbarVisible = false };
		object editValue;
		public CollectionEditorContentControl(IServiceProvider provider, CollectionEditor collectionEditor) {
			this.provider = provider;
			this.collectionEditor = collectionEditor;
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36 };
			buttons.Controls.Add(CreateButton("addButton", "Add", (s, e) => AddItem()));
			buttons.Controls.Add(CreateButton("removeButton", "Remove", (s, e) => RemoveItem()));
			buttons.Controls.Add(CreateButton("upButton", "Up", (s, e) => MoveItem(-1)));
			buttons.Controls.Add(CreateButton("downButton", "Down", (s, e) => MoveItem(1)));
			SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
			split.Panel1.Controls.Add(itemList);
			split.Panel1.Controls.Add(buttons);
			split.Panel2.Controls.Add(propertyGrid);
			Controls.Add(split);
			itemList.SelectedIndexChanged += (s, e) => OnSelectedItemChanged();
			propertyGrid.PropertyValueChanged += (s, e) => RefreshItems(itemList.SelectedIndex);
		}
		public object EditValue {
			get { return editValue; }
			set {
				editValue = value;
				RefreshItems(0);
			}
		}
		IList Items { get { return editValue as IList; } }
		static Button CreateButton(string name, string text, EventHandler click) {
			Button button = new Button() { Name = name, Text = text, AutoSize = true };
			button.Click += click;
			return button;
		}
		void RefreshItems(int selectedIndex) {
			itemList.BeginUpdate();
			itemList.Items.Clear();
			if(Items != null)
				for(int i = 0; i < Items.Count; i++)
					itemList.Items.Add(collectionEditor.GetItemText(Items[i], i));
			itemList.EndUpdate();
			itemList.SelectedIndex = Math.Min(selectedIndex, itemList.Items.Count - 1);
			OnSelectedItemChanged();
		}
		void OnSelectedItemChanged() {
			object item = Items != null && itemList.SelectedIndex >= 0 ? Items[itemList.SelectedIndex] : null;
			if(propertyGrid.SelectedObject != item)
				propertyGrid.SelectedObject = item;
			ISelectionService selectionService = provider != null ? provider.GetService(typeof(ISelectionService)) as ISelectionService : null;
			if(collectionEditor.SelectPrimarySelection && item is IComponent component && component.Site != null && selectionService != null)
				selectionService.SetSelectedComponents(new object[] { component });
		}
		void AddItem() {
			if(Items == null)
				return;
			Items.Add(collectionEditor.CreateItem());
			RefreshItems(Items.Count - 1);
		}
		void RemoveItem() {
			int index = itemList.SelectedIndex;
			if(Items == null || index < 0)
				return;
			Items.RemoveAt(index);
			RefreshItems(index);
		}
		void MoveItem(int offset) {
			int index = itemList.SelectedIndex;
			if(Items == null || index < 0 || index + offset < 0 || index + offset >= Items.Count)
				return;
			object item = Items[index];
			Items.RemoveAt(index);
			Items.Insert(index + offset, item);
			RefreshItems(index + offset);
		}
	}
}
