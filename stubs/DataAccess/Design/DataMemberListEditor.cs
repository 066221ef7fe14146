/*
 * Stand-in for the data access library's data member editor: a drop-down list of the lists in the
 * edited object's data source, by their member paths; picking one closes the list and returns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.DataAccess.Design {
	public abstract partial class DataMemberListEditor : UITypeEditor {
		const int MaxDepth = 4;
		protected abstract object GetDataSource(object instance, IServiceProvider provider);
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
			object dataSource = context != null ? GetDataSource(context.Instance, provider) : null;
			if(editorService == null || dataSource == null)
				return value;
			List<string> members = new List<string>();
			AddMembers(members, dataSource, new PropertyDescriptor[0], string.Empty);
			// Members appear here as a flat list of dotted paths, at most four levels deep, while
			// the library's editor shows them as a tree.
			using(ListBox listBox = new ListBox() { Name = "dataMemberList", IntegralHeight = false, Height = 150 }) {
				listBox.Items.AddRange(members.ToArray());
				listBox.SelectedItem = value as string;
				bool shown = false;
				bool picked = false;
				listBox.VisibleChanged += (s, e) => shown = listBox.Visible;
				listBox.SelectedIndexChanged += (s, e) => {
					if(!shown)
						return;
					picked = true;
					editorService.CloseDropDown();
				};
				editorService.DropDownControl(listBox);
				return picked && listBox.SelectedItem != null ? listBox.SelectedItem : value;
			}
		}
		static void AddMembers(List<string> members, object dataSource, PropertyDescriptor[] path, string prefix) {
			if(path.Length >= MaxDepth)
				return;
			foreach(PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource, path)) {
				if(!typeof(IList).IsAssignableFrom(property.PropertyType) && !typeof(IListSource).IsAssignableFrom(property.PropertyType))
					continue;
				string member = prefix + property.Name;
				members.Add(member);
				PropertyDescriptor[] childPath = new PropertyDescriptor[path.Length + 1];
				path.CopyTo(childPath, 0);
				childPath[path.Length] = property;
				AddMembers(members, dataSource, childPath, member + ".");
			}
		}
	}
}
