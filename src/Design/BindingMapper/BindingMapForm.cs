/*
 * The binding map: a tree of the report's bound controls, each with a row per data binding, and
 * of its pivot grids, each with a row per field. The focused binding row shows a cell that picks a
 * new binding from the report's data sources; a field row's cell picks a field of the pivot grid's
 * data. Apply sets the changed bindings and field names in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.Design.BindingMapper {
	/// <summary>
	/// The form is also the data source provider in the editors' service container, so the pickers
	/// list the sources collected from the root report.
	/// </summary>
	class BindingMapForm : Form, IDataSourceCollectionProvider {
		readonly IDesignerHost designerHost;
		/// <summary>
		/// A flat list bound to the tree, where each row's ID is its index in the list and ParentID
		/// links a binding or field row to its control row (-1 at the top).
		/// </summary>
		readonly List<BindingMapRow> rows = new List<BindingMapRow>();
		readonly RepositoryItemBindingEdit bindingEdit;
		readonly RepositoryItemFieldNameEdit fieldNameEdit;
		/// <summary>
		/// The single in-place editor over the tree, replaced on every focus change.
		/// </summary>
		BaseEdit cellEditor;
		public BindingMapForm(IDesignerHost designerHost) {
			this.designerHost = designerHost;
			Text = "Bindings";
			Size = new Size(600, 450);
			StartPosition = FormStartPosition.CenterParent;
			// Any service that is not added here is looked up in the designer host.
			ServiceContainer services = new ServiceContainer(designerHost);
			services.AddService(typeof(IDataSourceCollectionProvider), this);
			bindingEdit = new RepositoryItemBindingEdit(services, new DesignTreeListBindingPicker(), UpdateFocusedNode);
			fieldNameEdit = new RepositoryItemFieldNameEdit(services, new DesignTreeListBindingPicker(), UpdateFocusedNode);
			fieldNameEdit.DemandData += () => FocusedRow.Data;
			IComponentChangeService changeService = (IComponentChangeService)designerHost.GetService(typeof(IComponentChangeService));
			foreach(XRControl control in designerHost.Container.Components.OfType<XRControl>()) {
				// id is the control row's index, and its binding and field rows take the indices
				// after it.
				int id = rows.Count;
				rows.Add(new BindingMapRow(id, -1, control.Name, null, null, null));
				foreach(XRBinding binding in control.DataBindings)
					rows.Add(new BindingMapRow(rows.Count, id, binding.PropertyName, new DesignBinding(binding.DataSource, binding.DataMember), null, value => {
						PropertyDescriptor property = TypeDescriptor.GetProperties(control)["DataBindings"];
						changeService.OnComponentChanging(control, property);
						// Swaps in a new binding at the same index, keeping the property name and
						// format string; the change service is told before and after the swap.
						control.DataBindings[control.DataBindings.IndexOf(binding)] = XRBinding.Create(binding.PropertyName, value.DataSource, value.DataMember, binding.FormatString);
						changeService.OnComponentChanged(control, property, null, null);
					}));
				XRPivotGrid pivotGrid = control as XRPivotGrid;
				if(pivotGrid != null) {
					DataPair data = new DataPair(pivotGrid.GetEffectiveDataSource(), pivotGrid.DataMember);
					// Each field row carries the pivot grid's data pair, and its apply action sets
					// FieldName through the property descriptor.
					foreach(XRPivotGridField field in pivotGrid.Fields)
						rows.Add(new BindingMapRow(rows.Count, id, field.Name, new DesignBinding(data.Source, field.FieldName), data, value => TypeDescriptor.GetProperties(field)["FieldName"].SetValue(field, value.DataMember)));
				}
				// A control with no bindings and no fields has only its own row, which is last, so
				// removing it keeps every ID equal to its index. For example, a bare control at id
				// 5 leaves the count at 6, so the row is removed and the next control reuses id 5.
				if(rows.Count == id + 1)
					rows.RemoveAt(id);
			}
			TreeList = new TreeList() { Dock = DockStyle.Fill, DataSource = rows };
			TreeList.ExpandAll();
			TreeList.FocusedNodeChanged += (sender, e) => ShowCellEditor();
			Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel() { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			Controls.Add(TreeList);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
		public TreeList TreeList { get; }
		BindingMapRow FocusedRow { get { return (BindingMapRow)TreeList.GetDataRecordByNode(TreeList.FocusedNode); } }
		object[] IDataSourceCollectionProvider.GetDataSourceCollection(IServiceProvider serviceProvider) {
			return new DataSourceCollector(designerHost.RootComponent as XtraReport).Collect();
		}
		void ShowCellEditor() {
			// The old editor is disposed before any check, so focusing a control row leaves no
			// editor.
			cellEditor?.Dispose();
			cellEditor = null;
			if(FocusedRow == null || !FocusedRow.IsBinding)
				return;
			// Field rows, which have data, get the field name editor; other binding rows get the
			// binding editor.
			cellEditor = (FocusedRow.Data != null ? fieldNameEdit : bindingEdit).CreateEditor();
			// The editor is 220 pixels wide at the tree's right edge, on the focused node's line
			// and 4 pixels taller than it.
			cellEditor.Bounds = new Rectangle(TreeList.ClientSize.Width - 220, TreeList.FocusedNode.Bounds.Top, 220, TreeList.FocusedNode.Bounds.Height + 4);
			cellEditor.Text = FocusedRow.DesignBinding?.DataMember;
			TreeList.Controls.Add(cellEditor);
		}
		/// <summary>
		/// The callback both editors receive: it refreshes the node caption and the editor text
		/// from the focused row.
		/// </summary>
		void UpdateFocusedNode() {
			TreeList.FocusedNode.Text = FocusedRow.ToString();
			cellEditor.Text = FocusedRow.DesignBinding?.DataMember;
		}
		public void Apply() {
			// Control rows and unchanged rows do nothing in Apply, so the transaction holds only
			// real edits.
			new TransactionHelper(designerHost).PerformInTransaction("Edit Bindings", () => rows.ForEach(row => row.Apply()));
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// The repository items belong to the form, so it disposes them here.
				bindingEdit.Dispose();
				fieldNameEdit.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
