/*
 * The field list: a tree of the fields of the attached design panel's report (the lists and fields
 * of its data source under its data member) and a Parameters node with its parameters, filled
 * again when the report's data source, data member or parameters change. A press and drag of a
 * field, or of the fields chosen with Ctrl+click, drags them to the design view as the data infos
 * its field drag reads. A right click on the Parameters node shows the designer's parameter
 * commands. While the list has the focus, the designer's commands are those of the field list,
 * and Ctrl+Z and Ctrl+Y undo and redo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class XRDesignFieldList : SingleDataMemberFieldListTreeView, IDesignControl {
		/// <summary>
		/// The right-click test in OnNodeMouseClick compares a node's Name with this constant, and
		/// FillNodes gives the parameters node this same string as both its Text and its Name.
		/// </summary>
		const string ParametersNodeName = "Parameters";
		/// <summary>
		/// A change to any other report property leaves the tree alone. For example, a DataMember
		/// change refills the tree and a PageWidth change does not. A change with a null Member
		/// still refills.
		/// </summary>
		static readonly string[] ReportMembers = { "DataSource", "DataMember", "Parameters" };
		/// <summary>
		/// Holds the fields picked by click, in the order they were picked; the drag data follows
		/// this order. FillNodes clears it on each refill, before the tree is set up again.
		/// </summary>
		readonly List<DataMemberListNode> chosenNodes = new List<DataMemberListNode>();
		XRDesignPanel xrDesignPanel;
		IComponentChangeService changeService;
		public XRDesignFieldList() {
			// Several nodes may be dragged, but DoDragDrop reads only the first dragged node and
			// takes the rest of the set from chosenNodes.
			OptionsDragAndDrop.DragNodesMode = DragNodesMode.Multiple;
		}
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			// There is no equality check, so setting the same panel again unhooks and rehooks
			// Activated and refills the tree.
			set {
				if(xrDesignPanel != null)
					xrDesignPanel.Activated -= OnPanelActivated;
				xrDesignPanel = value;
				if(xrDesignPanel != null)
					xrDesignPanel.Activated += OnPanelActivated;
				// The direct call makes the change handlers and the tree follow the new panel at
				// once. With null it detaches from the old change service and leaves the tree
				// without a report or Parameters node.
				OnPanelActivated(this, EventArgs.Empty);
			}
		}
		void OnPanelActivated(object sender, EventArgs e) {
			// Activated can be raised for the same panel again on a later OpenReport. Without this
			// detach, each new activation would add another set of handlers to a service still in
			// use.
			if(changeService != null) {
				changeService.ComponentChanged -= OnComponentChanged;
				changeService.ComponentAdded -= OnComponentListChanged;
				changeService.ComponentRemoved -= OnComponentListChanged;
				changeService.ComponentRename -= OnComponentRename;
			}
			changeService = xrDesignPanel != null ? xrDesignPanel.GetService<IComponentChangeService>() : null;
			if(changeService != null) {
				changeService.ComponentChanged += OnComponentChanged;
				changeService.ComponentAdded += OnComponentListChanged;
				changeService.ComponentRemoved += OnComponentListChanged;
				changeService.ComponentRename += OnComponentRename;
			}
			IFocusedControlService focusService = xrDesignPanel != null ? xrDesignPanel.GetService<IFocusedControlService>() : null;
			if(focusService != null)
				focusService.RegisterHandler(() => ContainsFocus, x => new CommandAdjuster().AdjustFieldListCommands(x), this);
			FillNodes();
		}
		void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
			// && binds tighter than ||. The refill therefore runs for any Parameter change, or for
			// a change on the report itself whose member is null or listed in ReportMembers.
			if(e.Component is Parameter || e.Component == xrDesignPanel.Report && (e.Member == null || ReportMembers.Contains(e.Member.Name)))
				FillNodes();
		}
		/// <summary>
		/// Only added or removed parameters matter; other components, such as bands, do not.
		/// </summary>
		void OnComponentListChanged(object sender, ComponentEventArgs e) {
			if(e.Component is Parameter)
				FillNodes();
		}
		void OnComponentRename(object sender, ComponentRenameEventArgs e) {
			if(e.Component is Parameter)
				FillNodes();
		}
		void FillNodes() {
			XtraReport report = xrDesignPanel != null ? xrDesignPanel.Report : null;
			chosenNodes.Clear();
			SetDataSource(report != null ? report.DataSource : null, report != null ? report.DataMember : null, false);
			if(report == null)
				return;
			// The root node has an empty data member and no property, so IsField rejects it and it
			// can be neither chosen nor dragged.
			DataMemberListNode parametersNode = new DataMemberListNode(report.ParametersDataSource, string.Empty, null) { Text = ParametersNodeName, Name = ParametersNodeName };
			// Each top-level item property of the parameters data source becomes one child node,
			// which carries its descriptor and can therefore be dragged as a field.
			foreach(PropertyDescriptor property in report.ParametersDataSource.GetItemProperties(null))
				parametersNode.Nodes.Add(new DataMemberListNode(report.ParametersDataSource, property.Name, property));
			Nodes.Add(parametersNode);
			// TreeNode.Expand opens only the node it is called on, so just the top level is
			// expanded.
			foreach(TreeNode node in Nodes)
				node.Expand();
		}
		static bool IsField(DataMemberListNode node) {
			// A field is a leaf that has a property descriptor. Lists with children and the
			// Parameters root fail this test, and so does a null node.
			return node != null && node.Property != null && node.Nodes.Count == 0;
		}
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e) {
			base.OnNodeMouseClick(e);
			// The cast yields null for a node of any other type, and IsField then rejects it.
			DataMemberListNode node = e.Node as DataMemberListNode;
			if(e.Button == MouseButtons.Right && e.Node.Name == ParametersNodeName && xrDesignPanel != null) {
				// The Parameters node is recorded under ReportExplorerNode before the menu is
				// shown. e.Location is in client coordinates and is converted to screen
				// coordinates for ShowContextMenu.
				xrDesignPanel.GetService<IDictionaryService>()?.SetValue("ReportExplorerNode", ParametersNodeName);
				Point point = PointToScreen(e.Location);
				xrDesignPanel.GetService<IMenuCommandService>()?.ShowContextMenu(MenuCommandServiceCommands.ReportExplorerMenu, point.X, point.Y);
			} else if(e.Button == MouseButtons.Left && IsField(node))
				ChooseNode(node, (ModifierKeys & Keys.Control) != 0);
		}
		/// <summary>
		/// Works as a toggle. A plain click first clears the choice, and Ctrl keeps it. Example:
		/// chosen [A, B], Ctrl+click B gives [A] with A selected; a plain click on C gives [C];
		/// Ctrl+click on the only chosen node gives [] and SelectedNode null.
		/// </summary>
		void ChooseNode(DataMemberListNode node, bool add) {
			// This copy of the previous choice lets nodes that drop out of the choice get their
			// colors reset in the loop below.
			List<DataMemberListNode> marked = new List<DataMemberListNode>(chosenNodes);
			if(!add)
				chosenNodes.Clear();
			if(!chosenNodes.Remove(node))
				chosenNodes.Add(node);
			SelectedNode = chosenNodes.Contains(node) ? node : chosenNodes.LastOrDefault();
			foreach(DataMemberListNode item in marked.Concat(chosenNodes)) {
				// The selected node already shows the tree's own selection highlight. Only the
				// other chosen nodes are painted, and Color.Empty returns a node to the tree's
				// colors.
				bool chosen = chosenNodes.Contains(item) && item != SelectedNode;
				item.BackColor = chosen ? SystemColors.Highlight : Color.Empty;
				item.ForeColor = chosen ? SystemColors.HighlightText : Color.Empty;
			}
		}
		internal IDataObject CreateDragData(DataMemberListNode node) {
			if(!IsField(node))
				return null;
			// Dragging a field outside the choice replaces the choice with that field alone.
			// Dragging a chosen field carries every chosen field.
			if(!chosenNodes.Contains(node))
				ChooseNode(node, false);
			DataObject data = new DataObject();
			// There is one DataInfo per chosen node, in the order the nodes were chosen, holding
			// the node's data source, its data member and its property's display name.
			data.SetData(FieldDragHandler.DragType, chosenNodes.Select(x => new DataInfo(x.DataSource, x.DataMember, x.Property.DisplayName)).ToArray());
			return data;
		}
		protected override void DoDragDrop(IDragNodesProvider provider, DragDropEffects effects) {
			// A null result means the first node is not a field, and no drag starts. The effects
			// passed in are ignored and Copy is always used.
			IDataObject data = CreateDragData(provider.DragNodes[0] as DataMemberListNode);
			if(data != null)
				DoDragDrop(data, DragDropEffects.Copy);
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// KeyData includes the modifiers, so only an exact Ctrl+Z or Ctrl+Y matches;
			// Ctrl+Shift+Z does not.
			CommandID command = e.KeyData == (Keys.Control | Keys.Z) ? StandardCommands.Undo : e.KeyData == (Keys.Control | Keys.Y) ? StandardCommands.Redo : null;
			if(command != null && xrDesignPanel != null)
				e.Handled = xrDesignPanel.GetService<IMenuCommandService>().GlobalInvoke(command);
		}
		protected override void Dispose(bool disposing) {
			// Going through the setter detaches Activated and the change service handlers before
			// the control goes away.
			if(disposing)
				XRDesignPanel = null;
			base.Dispose(disposing);
		}
	}
}
