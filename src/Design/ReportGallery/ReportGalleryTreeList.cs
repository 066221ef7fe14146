/*
 * Shows gallery items as a non-editable single-select tree built from a parent field, with
 * keyboard expand and collapse and drag-and-drop of nodes. Two TreeListOperation classes save and
 * restore which nodes are expanded, identifying each node by its key field value.
 * TreeListOperationCollectExpanded gathers the IDs of expanded parent nodes, and
 * TreeListOperationExpand makes each parent's state match a GalleryState's ExpandedIDs list.
 */
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Design.ReportGallery {
    [ToolboxItem(false)]
    public class ReportGalleryTreeList : TreeList {
        TreeListColumn treeListColumn1;
        public ReportGalleryTreeList() : base(null) { InitializeComponent(); }
        private void InitializeComponent() {
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // columns
            // 
            this.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "reportGallery";
            this.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
            this.OptionsBehavior.Editable = false;
            this.OptionsBehavior.AllowExpandAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.OptionsNavigation.MoveOnEdit = false;
            this.OptionsSelection.MultiSelect = false;
            this.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.OptionsSelection.SelectNodesOnRightClick = true;
            this.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.OptionsView.RowImagesShowMode = RowImagesShowMode.InIndent;
            this.OptionsView.ShowColumns = false;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.OptionsView.ShowVertLines = false;
            this.OptionsMenu.ShowExpandCollapseItems = false;
            this.OptionsFilter.FilterMode = FilterMode.Smart;
            this.ParentFieldName = "SID";
            this.Size = new System.Drawing.Size(300, 300);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "DisplayName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.SortMode = ColumnSortMode.Custom;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// MultiSelect is off, so the first selection entry is the only selected node.
        /// </summary>
        TreeListNode SelectedNode {
            get { return Selection[0]; }
        }
        protected override void OnKeyUp(KeyEventArgs e) {
            base.OnKeyUp(e);
            // Left collapses and Right expands the selected node. Return raises Click, so the
            // keyboard acts the same as a mouse click.
            if(e.KeyData == Keys.Left) {
                SelectedNode?.Collapse();
            } else if(e.KeyData == Keys.Right) {
                SelectedNode?.Expand();
            } else if(e.KeyData == Keys.Return) {
                OnClick(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Packs the drag payload so a drop target can query it by the provider type, by the node's
        /// own type, by TreeListNode, and by GalleryItem when the item's kind is listed in
        /// ItemKind.Items.
        /// </summary>
        protected override void DoDragDrop(IDragNodesProvider provider, DragDropEffects effects) {
            DataObject data = new DataObject();
            data.SetData(typeof(IDragNodesProvider), provider);
            TreeListNode node = PressedNode;
            if(node != null) {
                data.SetData(node.GetType(), node);
                // A plain TreeListNode was already stored under its own type in the step above.
                if(node.GetType() != typeof(TreeListNode))
                    data.SetData(typeof(TreeListNode), node);
                GalleryItem item = GetDataRecordByNode(node) as GalleryItem;
                if(ItemKind.Items.Contains(item.ItemKind))
                    data.SetData(typeof(GalleryItem), item);
            }
            // Offers every listed effect and leaves the choice to the drop target.
            DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
        }
    }
    class TreeListOperationCollectExpanded : TreeListOperation {
        public List<string> Values { get; private set; }
        public TreeListOperationCollectExpanded() : base() {
            Values = new List<string>();
        }
        /// <summary>
        /// Only parent nodes that are expanded are recorded, and a null key throws.
        /// </summary>
        public override void Execute(TreeListNode node) {
            if(node.HasChildren && node.Expanded) {
                string id = (string)node.GetValue(node.TreeList.KeyFieldName);
                if(id == null)
                    throw new InvalidOperationException();
                Values.Add(id);
            }
        }
    }
    class TreeListOperationExpand : TreeListOperation {
        List<string> ExpandedIDs { get; set; }
        public TreeListOperationExpand(GalleryState state) {
            ExpandedIDs = state.ExpandedIDs;
        }
        /// <summary>
        /// Nodes without children are left alone. An expanded node is collapsed when its ID is
        /// absent from the list, and a collapsed node is expanded when its ID is listed.
        /// </summary>
        public override void Execute(TreeListNode node) {
            if(node.HasChildren) {
                string id = (string)node.GetValue(node.TreeList.KeyFieldName);
                if(node.Expanded) {
                    if(!ExpandedIDs.Contains(id))
                        node.Collapse();
                } else {
                    if(ExpandedIDs.Contains(id))
                        node.Expand();
                }
            }
        }
    }
}
