/*
 * Drop-down editors for picking a field name from a tree of data source members. The base asks its
 * subclass for a data source and data member, starts a reusable popup picker with them, and lets
 * the subclass prune the tree. It then shows the picker as a drop-down and returns the chosen
 * field only if one was selected. The hierarchy print option editors first record the edited
 * options object, then prune lists, non-field nodes or the field already used in the other role.
 */
using System.Collections.Generic;
using System;
using DevExpress.XtraReports.Native;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraReports.Design;
using DevExpress.DataAccess.Design;

namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Drawing.Design;
	using System.Collections;

	public abstract class FieldNameEditorBase : UITypeEditor {
		/// <summary>
		/// One picker per editor instance, recreated only once it has been disposed.
		/// </summary>
		PopupFieldNamePicker picker;
		protected abstract Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context);
		public override bool IsDropDownResizable { get { return true; } }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) {
			if(provider == null) return value;
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)((IServiceProvider)provider).GetService(typeof(IWindowsFormsEditorService));
			if (picker == null || picker.IsDisposed)
				picker = new PopupFieldNamePicker();
			Pair<object,string> dataInfo = GetDataInfo(provider, context);
			try {
				picker.Start(provider, dataInfo.First, dataInfo.Second, value, null);
				FilterNodes(picker.Nodes, dataInfo.Second);
				svc.DropDownControl(picker);
			} catch { } finally {
				// Runs in finally, so a selection made before an exception is still applied; with
				// no selection the incoming value is returned unchanged.
				if(picker.FieldNameSelected)
					value = picker.EndFieldNamePicker();
			}
			return value;
		}
		protected virtual void FilterNodes(TreeListNodes nodes, string dataMember) { }
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return context != null && context.Instance != null ? UITypeEditorEditStyle.DropDown : base.GetEditStyle(context);
		}
	}
	public class FieldNameEditor : FieldNameEditorBase {
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
			XtraReportBase reportBase = GroupFieldHelper.GetReport(context);
			return new Pair<object,string>(ReportHelper.GetEffectiveDataSource(reportBase), reportBase.DataMember);
		}
	}
	public class CrossTabFieldNameEditor : FieldNameEditorBase {
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
			ISelectionService isel = provider.GetService<ISelectionService>();
			// Handles either a selected cross-tab or a selected cross-tab cell, using the cell's
			// owning cross-tab in that case.
			XRCrossTab crossTab = isel.PrimarySelection is UI.CrossTab.XRCrossTabCell ? ((UI.CrossTab.XRCrossTabCell)isel.PrimarySelection).CrossTab : isel.PrimarySelection as XRCrossTab;
			if(crossTab == null) return new Pair<object, string>();
			return new Pair<object, string>(crossTab.DataSource, crossTab.DataMember);
		}
	}
	public abstract class HierarchyPrintOptionsFieldNameEditor : FieldNameEditorBase {
		protected abstract void FilterNodes(IList nodes);
		protected HierarchyPrintOptions HierarchyPrintOptions { get; private set; }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// Stored so GetDataInfo and the filtering overrides can reach the options object; a
			// value edited on any other kind of instance is returned untouched.
			HierarchyPrintOptions = context != null ? context.Instance as HierarchyPrintOptions : null;
			return HierarchyPrintOptions != null ? base.EditValue(context, provider, value) : value;
		}
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
			IDataContainer dataContainer =  HierarchyPrintOptions.DataContainer;
			return dataContainer == null ? null : new Pair<object, string>(dataContainer.GetEffectiveDataSource(), dataContainer.DataMember);
		}
		protected override void FilterNodes(TreeListNodes nodes, string dataMember) {
			base.FilterNodes(nodes, dataMember);
			// Walks backwards so RemoveAt does not shift nodes still to be visited. Children of
			// each non-empty node are filtered first. A data source node, or a list node whose
			// data member equals the current one, is then dropped only if that filtering left it
			// no children.
			for(int i = nodes.Count - 1; i >= 0; i--) {
				INode node = nodes[i] as INode;
				if(node != null && !node.IsEmpty) {
					FilterNodes(node.ChildNodes);
					if (node.IsDataSourceNode || node.IsList && node.DataMember == dataMember) {
						if (node.ChildNodes.Count == 0)
							nodes.RemoveAt(i);
					}
				}
			}
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			// No editing unless the property's converter accepts strings; a null context also
			// gives None.
			return (context == null || !context.PropertyDescriptor.Converter.CanConvertFrom(context, typeof(string))) ? UITypeEditorEditStyle.None : base.GetEditStyle(context);
		}
	}
	public class HierarchyPrintOptionsChildListFieldNameEditor : HierarchyPrintOptionsFieldNameEditor {
		/// <summary>
		/// Keeps list nodes but clears their children and removes every other node, so only a list
		/// can be picked; entries that are not nodes stay.
		/// </summary>
		protected override void FilterNodes(IList nodes) {
			for(int i = nodes.Count - 1; i >= 0; i--) {
				var node = nodes[i] as INode;
				if(node == null)
					continue;
				if(node.IsList)
					node.ChildNodes.Clear();
				else
					nodes.RemoveAt(i);
			}
		}
	}
	public abstract class HierarchyPrintOptionsKeyParentFieldNameEditor : HierarchyPrintOptionsFieldNameEditor {
		protected abstract string ExcludedFieldName { get; }
		protected override void FilterNodes(IList nodes) {
			// Builds the dotted path of the field used in the other role, e.g. data member Orders
			// and field Id give Orders.Id, so it can be compared with node data members.
			string excludedFieldName = GetFullFieldName(ExcludedFieldName, HierarchyPrintOptions?.DataContainer?.DataMember);
			for(int i = nodes.Count - 1; i >= 0; i--) {
				var node = nodes[i] as INode;
				// Leaves only plain data member fields, dropping lists, non-member nodes and the
				// node of the excluded field.
				if(node != null && (node.IsList || !node.IsDataMemberNode || node.DataMember == excludedFieldName))
					nodes.RemoveAt(i);
			}
		}
		private string GetFullFieldName(string fieldName, string dataMember) {
			if(string.IsNullOrEmpty(fieldName) || string.IsNullOrEmpty(dataMember))
				return fieldName;
			return string.Join(".", dataMember, fieldName);
		}
	}
	public class HierarchyPrintOptionsKeyFieldNameEditor : HierarchyPrintOptionsKeyParentFieldNameEditor {
		protected override string ExcludedFieldName {
			// The key picker hides the current parent field.
			get { return HierarchyPrintOptions?.ParentFieldName; }
		}
	}
	public class HierarchyPrintOptionsParentFieldNameEditor : HierarchyPrintOptionsKeyParentFieldNameEditor {
		protected override string ExcludedFieldName {
			// The parent picker hides the current key field.
			get { return HierarchyPrintOptions?.KeyFieldName; }
		}
	}
	public class DataContainerFieldNameEditor : FieldNameEditorBase {
		protected override Pair<object, string> GetDataInfo(IServiceProvider provider, ITypeDescriptorContext context) {
			// The context instance must be a data container; anything else fails the cast.
			IDataContainer dataContainer = (IDataContainer)context.Instance;
			return new Pair<object, string>() { First = dataContainer.GetEffectiveDataSource(), Second = dataContainer.DataMember };
		}
	}
}
