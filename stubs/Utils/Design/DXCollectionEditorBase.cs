/*
 * Stand-in for the UI suite's collection editor: a modal form that lists a collection's items,
 * adds items made by CreateInstance, removes them and edits the selected ones in a property grid.
 * With live updates each change goes to the collection at once and Cancel puts the old items back;
 * otherwise OK writes the edited items to the collection. Either way the component is told of the
 * change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.Utils.Design {
	public partial class DXCollectionEditorBase : UITypeEditor {
		public DXCollectionEditorBase(Type type) {
			CollectionType = type;
		}
		public Type CollectionType { get; }
		protected ITypeDescriptorContext Context { get; private set; }
		protected virtual bool AllowLiveUpdates { get { return false; } }
		protected virtual Type CollectionItemType {
			get {
				System.Reflection.PropertyInfo indexer = CollectionType.GetProperties().FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
				return indexer != null ? indexer.PropertyType : typeof(object);
			}
		}
		protected virtual UISettings GetCollectionEditorUISettings() {
			return new UISettings();
		}
		protected virtual DXCollectionEditorBaseForm CreateCollectionForm() {
			return new DXCollectionEditorBaseForm(this);
		}
		protected virtual object CreateInstance(Type itemType) {
			IDesignerHost host = Context == null ? null : (IDesignerHost)Context.GetService(typeof(IDesignerHost));
			if(host != null && typeof(IComponent).IsAssignableFrom(itemType))
				return host.CreateComponent(itemType);
			return Activator.CreateInstance(itemType);
		}
		protected virtual string GetDisplayText(object value) {
			return Convert.ToString(value);
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IList collection = value as IList;
			IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if(collection == null || editorService == null)
				return value;
			Context = context;
			object[] oldItems = collection.Cast<object>().ToArray();
			try {
				using(DXCollectionEditorBaseForm form = CreateCollectionForm()) {
					form.Initialize(collection, GetCollectionEditorUISettings());
					if(editorService.ShowDialog(form) == DialogResult.OK)
						SetItems(collection, form.Items);
					else if(AllowLiveUpdates)
						SetItems(collection, oldItems);
				}
			} finally {
				Context = null;
			}
			return value;
		}
		internal object CreateItem() {
			return CreateInstance(CollectionItemType);
		}
		internal string GetItemText(object value) {
			return GetDisplayText(value);
		}
		internal void OnItemsChanged(IList collection, object[] items) {
			if(AllowLiveUpdates)
				SetItems(collection, items);
		}
		void SetItems(IList collection, object[] items) {
			if(collection.Cast<object>().SequenceEqual(items))
				return;
			if(Context != null)
				Context.OnComponentChanging();
			collection.Clear();
			foreach(object item in items)
				collection.Add(item);
			if(Context != null)
				Context.OnComponentChanged();
		}
	}
}
