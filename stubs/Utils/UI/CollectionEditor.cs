/*
 * Stand-in for the UI suite's collection editor: a modal property editor that edits a collection
 * in place in a CollectionEditorFormBase, inside a designer transaction announced to the designer's
 * component change service, and puts the items back as they were when the dialog is cancelled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.Utils.UI {
	public partial class CollectionEditor : UITypeEditor {
		readonly Type type;
		Type collectionItemType;
		ITypeDescriptorContext context;
		IServiceProvider provider;
		IList items;
		readonly List<IComponent> createdComponents = new List<IComponent>();
		public CollectionEditor(Type type) {
			this.type = type;
		}
		public bool SelectPrimarySelection { get; set; }
		protected Type CollectionType { get { return type; } }
		protected ITypeDescriptorContext Context { get { return context; } }
		protected IList Items { get { return items; } }
		protected Type CollectionItemType { get { return collectionItemType ?? (collectionItemType = CreateCollectionItemType()); } }
		protected internal IServiceProvider ServiceProvider { get { return provider; } }
		protected virtual Type CreateCollectionItemType() {
			foreach(Type collectionType in new Type[] { type, items != null ? items.GetType() : null }) {
				if(collectionType == null)
					continue;
				foreach(Type itf in collectionType.GetInterfaces())
					if(itf.IsGenericType && itf.GetGenericTypeDefinition() == typeof(IList<>))
						return itf.GetGenericArguments()[0];
			}
			return typeof(object);
		}
		protected virtual object CreateInstance(Type itemType) {
			IDesignerHost host = provider != null ? provider.GetService(typeof(IDesignerHost)) as IDesignerHost : null;
			if(host != null && typeof(IComponent).IsAssignableFrom(itemType)) {
				IComponent component = host.CreateComponent(itemType);
				createdComponents.Add(component);
				return component;
			}
			return Activator.CreateInstance(itemType);
		}
		protected virtual string GetItemName(object item, int index) {
			PropertyDescriptor nameProperty = TypeDescriptor.GetProperties(item)["Name"];
			string name = nameProperty != null ? nameProperty.GetValue(item) as string : null;
			return string.IsNullOrEmpty(name) ? index.ToString() : name;
		}
		protected virtual CollectionEditorFormBase CreateCollectionForm(IServiceProvider serviceProvider) {
			return new CollectionEditorFormBase(serviceProvider, this);
		}
		protected virtual object ApplyNewEditValue(object oldValue, object formEditValue) {
			return formEditValue;
		}
		internal object CreateItem() {
			return CreateInstance(CollectionItemType);
		}
		internal string GetItemText(object item, int index) {
			return GetItemName(item, index);
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
			IList list = value as IList;
			if(editorService == null || list == null)
				return value;
			this.context = context;
			this.provider = provider;
			items = list;
			createdComponents.Clear();
			object[] original = new object[list.Count];
			list.CopyTo(original, 0);
			IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
			IComponentChangeService changeService = context != null && context.Instance != null ? provider.GetService(typeof(IComponentChangeService)) as IComponentChangeService : null;
			DesignerTransaction transaction = host != null ? host.CreateTransaction("Edit " + (context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.Name : type.Name)) : null;
			try {
				changeService?.OnComponentChanging(context.Instance, context.PropertyDescriptor);
				using(CollectionEditorFormBase form = CreateCollectionForm(provider)) {
					form.EditValue = value;
					if(editorService.ShowDialog(form) == DialogResult.OK) {
						foreach(object item in original)
							if(item is IComponent component && !list.Contains(item) && host != null && component.Site != null)
								host.DestroyComponent(component);
						value = ApplyNewEditValue(value, form.EditValue);
						changeService?.OnComponentChanged(context.Instance, context.PropertyDescriptor, null, null);
						if(transaction != null)
							transaction.Commit();
						return value;
					}
				}
				list.Clear();
				foreach(object item in original)
					list.Add(item);
				foreach(IComponent component in createdComponents)
					if(!list.Contains(component) && host != null)
						host.DestroyComponent(component);
				return value;
			} finally {
				if(transaction != null && !transaction.Committed)
					transaction.Cancel();
				items = null;
				createdComponents.Clear();
			}
		}
	}
}
