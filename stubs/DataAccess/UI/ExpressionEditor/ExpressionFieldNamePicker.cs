/*
 * Stand-in for the expression editor's field list: a tree of the given data sources and their
 * fields, two levels deep, and the data member of the selected field.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionFieldNamePicker : TreeList {
		public ExpressionFieldNamePicker(DataContextOptions options) {
			Options = options;
		}
		public DataContextOptions Options { get; private set; }
		public bool AddNoneNode { get; set; } = true;
		public TreeListNode SelectedNode { get { return FocusedNode; } }
		public void Start(Collection<Pair<object, string>> dataSources, IServiceProvider serviceProvider, string dataMember) {
			Nodes.Clear();
			if(AddNoneNode)
				Nodes.Add(new TreeListNode("(none)"));
			foreach(Pair<object, string> pair in dataSources) {
				object source = pair.First;
				string text = source is ParametersDataSource ? "Parameters" : (source as IComponent)?.Site?.Name ?? source.GetType().Name;
				var sourceNode = new DataSourceListNode(source, pair.Second, text);
				string prefix = source is ParametersDataSource ? "Parameters" : pair.Second;
				// This stub builds only two levels of fields and lists nothing below them, while
				// the library's picker fills in child nodes as they are expanded, at any depth.
				AddFields(sourceNode.Nodes, source, pair.Second, prefix, 2);
				Nodes.Add(sourceNode);
				sourceNode.Expand();
			}
		}
		static void AddFields(TreeNodeCollection nodes, object source, string listMember, string pathPrefix, int depth) {
			PropertyDescriptorCollection properties = DataContext.GetListItemProperties(source, listMember);
			foreach(PropertyDescriptor property in properties) {
				string path = string.IsNullOrEmpty(pathPrefix) ? property.Name : pathPrefix + "." + property.Name;
				var node = new DataMemberListNode(source, path, property);
				nodes.Add(node);
				bool isList = typeof(IList).IsAssignableFrom(property.PropertyType) || typeof(IListSource).IsAssignableFrom(property.PropertyType);
				if(isList && depth > 1)
					AddFields(node.Nodes, source, string.IsNullOrEmpty(listMember) ? property.Name : listMember + "." + property.Name, path, depth - 1);
			}
		}
		public string GetSelectedDataMember() {
			return (SelectedNode as DataMemberListNodeBase)?.IsDataMemberNode == true ? ((DataMemberListNodeBase)SelectedNode).DataMember : null;
		}
	}
}
