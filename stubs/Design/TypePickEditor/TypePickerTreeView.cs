/*
 * Stand-in for the UI suite's type-picker tree: a "none" node, then the objects of the wanted type
 * that the designer's container holds, then the types of the wanted type that the type discovery
 * service knows. Clicking a node picks none, that object, or a new object of that type (added to
 * the designer's container when it is a component), and closes the drop-down.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Design.TypePickEditor {
	public partial class TypePickerTreeView : TreeList {
		public enum PickerNodeKind { None, ProjectObjects, Instance, Type }
		public class PickerNode : TreeListNode {
			public PickerNode(int id, PickerNodeKind kind, string text, object value) : base(id) {
				Kind = kind;
				Text = text;
				Value = value;
				ImageIndex = SelectedImageIndex = (int)kind;
			}
			public PickerNodeKind Kind { get; }
			public object Value { get; }
		}
		readonly Type type;
		readonly string noneNodeText;
		IServiceProvider provider;
		IWindowsFormsEditorService editorService;
		PickerNode pickedNode;
		bool starting;
		public TypePickerTreeView(Type type, string noneNodeText) {
			this.type = type;
			this.noneNodeText = noneNodeText;
		}
		public Type PickedType { get { return type; } }
		/// <summary>
		/// This stub supplies no images, so Start leaves ImageList null and the picker nodes show
		/// no icons, unlike the library's picker, which draws an icon for each node kind.
		/// </summary>
		protected virtual object CreateImageList() {
			return null;
		}
		public void Start(ITypeDescriptorContext context, IServiceProvider provider, IWindowsFormsEditorService editorService, object value) {
			this.provider = provider;
			this.editorService = editorService;
			pickedNode = null;
			starting = true;
			try {
				if(StateImageList == null) {
					StateImageList = CreateImageList();
					ImageList = CreateTreeImageList(StateImageList as UniversalImageCollection);
				}
				Nodes.Clear();
				int id = 0;
				PickerNode noneNode = new PickerNode(id++, PickerNodeKind.None, noneNodeText, null);
				Nodes.Add(noneNode);
				PickerNode projectNode = new PickerNode(id++, PickerNodeKind.ProjectObjects, "Project Objects", null);
				Nodes.Add(projectNode);
				IContainer container = context != null && context.Container != null ? context.Container : GetHostContainer();
				if(container != null) {
					foreach(IComponent component in container.Components) {
						if(type.IsInstanceOfType(component))
							projectNode.Nodes.Add(new PickerNode(id++, PickerNodeKind.Instance, component.Site != null ? component.Site.Name : component.ToString(), component));
					}
				}
				ITypeDiscoveryService discovery = provider != null ? provider.GetService(typeof(ITypeDiscoveryService)) as ITypeDiscoveryService : null;
				ICollection types = discovery != null ? discovery.GetTypes(type, false) : null;
				if(types != null) {
					foreach(Type item in types) {
						if(!item.IsAbstract && item.GetConstructor(Type.EmptyTypes) != null)
							projectNode.Nodes.Add(new PickerNode(id++, PickerNodeKind.Type, item.FullName, item));
					}
				}
				projectNode.Expand();
				SelectedNode = FindNode(Nodes, value) ?? noneNode;
			} finally {
				starting = false;
			}
		}
		public object End(object value) {
			PickerNode node = pickedNode;
			pickedNode = null;
			editorService = null;
			if(node == null)
				return value;
			if(node.Kind == PickerNodeKind.Type)
				return CreateInstance((Type)node.Value);
			return node.Value;
		}
		static PickerNode FindNode(TreeNodeCollection nodes, object value) {
			foreach(PickerNode node in nodes) {
				if(node.Kind == PickerNodeKind.Instance && value != null && node.Value == value)
					return node;
				PickerNode child = FindNode(node.Nodes, value);
				if(child != null)
					return child;
			}
			return null;
		}
		IContainer GetHostContainer() {
			IDesignerHost host = provider != null ? provider.GetService(typeof(IDesignerHost)) as IDesignerHost : null;
			return host != null ? host.Container : null;
		}
		object CreateInstance(Type instanceType) {
			IDesignerHost host = provider != null ? provider.GetService(typeof(IDesignerHost)) as IDesignerHost : null;
			if(host != null && typeof(IComponent).IsAssignableFrom(instanceType))
				return host.CreateComponent(instanceType);
			return Activator.CreateInstance(instanceType);
		}
		static ImageList CreateTreeImageList(UniversalImageCollection images) {
			if(images == null)
				return null;
			ImageList imageList = new ImageList();
			for(int i = 0; i < images.Count; i++)
				imageList.Images.Add(images.GetImage(i) ?? new System.Drawing.Bitmap(16, 16));
			return imageList;
		}
		protected override void OnAfterSelect(TreeViewEventArgs e) {
			base.OnAfterSelect(e);
			PickerNode node = e.Node as PickerNode;
			if(starting || node == null || node.Kind == PickerNodeKind.ProjectObjects)
				return;
			pickedNode = node;
			if(editorService != null)
				editorService.CloseDropDown();
		}
	}
}
