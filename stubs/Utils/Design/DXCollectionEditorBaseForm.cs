/*
 * Stand-in for the UI suite's collection editor form: it keeps the edited items, fills the
 * content's list with their display texts, adds and removes items through its editor, shows the
 * selected items in the property grid and tells the preview pane of every change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Design.Internal;

namespace DevExpress.Utils.Design {
	public partial class DXCollectionEditorBaseForm : Form {
		readonly DXCollectionEditorBase collectionEditor;
		readonly List<object> items = new List<object>();
		IList collection;
		DXCollectionEditorContent content;
		IDXCollectionEditorPreviewControl preview;
		public DXCollectionEditorBaseForm(DXCollectionEditorBase collectionEditor) {
			this.collectionEditor = collectionEditor;
			Text = collectionEditor.CollectionType.Name + " Editor";
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
		}
		public bool ShowAssemblyVersion { get; set; } = true;
		internal object[] Items { get { return items.ToArray(); } }
		protected virtual PropertyStore CreatePropertyStore() {
			return new PropertyStore();
		}
		protected virtual DXCollectionEditorContent CreateContentControl() {
			return new DXCollectionEditorContent();
		}
		internal void Initialize(IList collection, UISettings settings) {
			this.collection = collection;
			items.AddRange(collection.Cast<object>());
			if(ShowAssemblyVersion)
				Text += " " + collectionEditor.GetType().Assembly.GetName().Version;
			preview = settings.PreviewControl;
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Top };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Top };
			Panel buttons = new Panel() { Dock = DockStyle.Bottom, Height = okButton.Height + 12 };
			buttons.Controls.Add(okButton);
			buttons.Controls.Add(cancelButton);
			buttons.Layout += (s, e) => {
				cancelButton.Location = new System.Drawing.Point(buttons.ClientSize.Width - cancelButton.Width - 6, 6);
				okButton.Location = new System.Drawing.Point(cancelButton.Left - okButton.Width - 6, 6);
			};
			AcceptButton = okButton;
			CancelButton = cancelButton;
			content = CreateContentControl();
			content.Dock = DockStyle.Fill;
			Controls.Add(content);
			Controls.Add(buttons);
			content.CreateLayout(settings.AllowMultiSelect, preview == null ? null : preview.Control);
			content.AddButton.Click += (s, e) => AddItem();
			content.RemoveButton.Click += (s, e) => RemoveSelectedItems();
			content.ItemList.SelectedIndexChanged += (s, e) => OnSelectionChanged();
			content.PropertyGrid.PropertyValueChanged += (s, e) => OnPropertyValueChanged(e);
			FillList(items.Count > 0 ? items[0] : null);
		}
		void FillList(object selected) {
			ListBox list = content.ItemList;
			list.BeginUpdate();
			list.Items.Clear();
			foreach(object item in items)
				list.Items.Add(collectionEditor.GetItemText(item));
			list.EndUpdate();
			list.ClearSelected();
			int index = items.IndexOf(selected);
			if(index >= 0)
				list.SetSelected(index, true);
			else
				OnSelectionChanged();
		}
		object[] SelectedItems {
			get { return content.ItemList.SelectedIndices.Cast<int>().Select(i => items[i]).ToArray(); }
		}
		void AddItem() {
			object item = collectionEditor.CreateItem();
			if(item == null)
				return;
			OnCollectionChanging(CollectionAction.Add, item);
			items.Add(item);
			OnCollectionChanged(CollectionAction.Add, item);
			FillList(item);
		}
		void RemoveSelectedItems() {
			object[] selected = SelectedItems;
			if(selected.Length == 0)
				return;
			int index = items.IndexOf(selected[0]);
			foreach(object item in selected) {
				OnCollectionChanging(CollectionAction.Remove, item);
				items.Remove(item);
				OnCollectionChanged(CollectionAction.Remove, item);
			}
			FillList(items.Count == 0 ? null : items[Math.Min(index, items.Count - 1)]);
		}
		void OnCollectionChanging(CollectionAction action, object item) {
			if(preview != null)
				preview.OnCollectionChanging(new CollectionChangingEventArgs(action, item));
		}
		void OnCollectionChanged(CollectionAction action, object item) {
			collectionEditor.OnItemsChanged(collection, Items);
			if(preview != null)
				preview.OnCollectionChanged(new CollectionChangedEventArgs(action, item));
		}
		void OnSelectionChanged() {
			object[] selected = SelectedItems;
			content.PropertyGrid.SelectedObjects = selected;
			if(preview != null)
				preview.OnSelectedItemChanged(new SelectedItemChangedEventArgs(selected.Length == 1 ? selected[0] : null));
		}
		void OnPropertyValueChanged(PropertyValueChangedEventArgs e) {
			foreach(object item in SelectedItems) {
				int index = items.IndexOf(item);
				content.ItemList.Items[index] = collectionEditor.GetItemText(item);
				if(preview != null && e.ChangedItem.PropertyDescriptor != null)
					preview.OnItemChanged(new PropertyItemChangedEventArgs(item, e.ChangedItem.PropertyDescriptor.Name));
			}
		}
	}
}
