/*
 * Stand-in for the data layer's design-time binding picker: a drop-down tree of the data sources it
 * is given with their lists and fields, the current binding selected; picking a field returns the
 * binding of its source and member path, closing with no pick keeps the value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.Data.Browsing.Design {
	public partial class DesignBindingEditor : UITypeEditor {
		const int MaxDepth = 4;
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		/// <summary>
		/// This stub gives no data sources, so the drop-down stays empty unless a subclass
		/// overrides this, while the library's editor lists the designer's data sources.
		/// </summary>
		protected virtual IList GetDataSources(ITypeDescriptorContext context, IServiceProvider provider) {
			return new ArrayList();
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService service = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if(service == null)
				return value;
			object result = value;
			using(TreeView tree = new TreeView() { Size = new Size(250, 250), HideSelection = false }) {
				foreach(object dataSource in GetDataSources(context, provider)) {
					TreeNode node = tree.Nodes.Add(string.Empty, (dataSource as IComponent)?.Site?.Name ?? dataSource.GetType().Name);
					AddMembers(node, dataSource, string.Empty, 0);
				}
				tree.SelectedNode = tree.Nodes.Find((value as DesignBinding)?.DataMember ?? string.Empty, true).FirstOrDefault(node => Equals(node.Tag, value));
				tree.AfterSelect += (sender, e) => {
					if(e.Node.Tag == null || e.Node.Tag.Equals(value))
						return;
					result = e.Node.Tag;
					service.CloseDropDown();
				};
				service.DropDownControl(tree);
			}
			return result;
		}
		static void AddMembers(TreeNode parent, object dataSource, string listPath, int depth) {
			if(depth >= MaxDepth)
				return;
			foreach(PropertyDescriptor property in DataContext.GetListItemProperties(dataSource, listPath)) {
				string path = listPath.Length == 0 ? property.Name : listPath + "." + property.Name;
				TreeNode node = parent.Nodes.Add(path, property.DisplayName);
				if(typeof(IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType))
					AddMembers(node, dataSource, path, depth + 1);
				else
					node.Tag = new DesignBinding(dataSource, path);
			}
		}
	}
}
