/*
 * Provides the documentation side panel of the report expression editor: a fields picker, a report
 * items tree and the inherited function and value lists, chosen by category. Initialize(DataPair)
 * loads the picker with the bound data source and the report parameters, and the report items
 * controller with the report. A double-click in the picker, or a pick in the report items tree,
 * creates a data member. That member goes through the DataMemberInserting event, where a
 * subscriber may rewrite it, and only then is passed to OnElementSelected for insertion. Category
 * changes switch the description pane and column spans.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	[DXToolboxItem(false)]
	public class ReportsExpressionDocumentationControl : ExpressionDocumentationControl, IReportsExpressionDocumentationControlView {
		readonly ExpressionFieldNamePickerServices expressionFieldNamePickerServices;
		readonly IReportsExpressionEditorControlView expressionEditorView;
		readonly XtraReport report;
		readonly ExpressionEditorSettings settings;
		readonly ITypeDescriptorContext typeDescriptorContext;
		/// <summary>
		/// Null when settings hide report items. In that case the report items tree is shown but
		/// never filled.
		/// </summary>
		XRControlTreeViewExpressionController reportItemsController;
		/// <summary>
		/// Null when cross-tab cell functionality is on, and it may also be null after disposal.
		/// Each use checks for null first.
		/// </summary>
		ExpressionFieldNamePicker expressionFieldNamePicker;
		XRControlTreeView reportItemsTreeView;

		/// <summary>
		/// Category captions are compared by string equality with the category names the base
		/// control passes in, so both sides must come from the same localized strings.
		/// </summary>
		readonly string fieldsCategory = ReportStringId.UD_ExpressionEditorCategoryFields.GetString();
		readonly string reportItemsCategory = ReportStringId.UD_ExpressionEditorCategoryReportItems.GetString();
		readonly string valuesCategory = ReportStringId.UD_ExpressionEditorCategoryValues.GetString();

		public ReportsExpressionDocumentationControl(ExpressionFieldNamePickerServices expressionFieldNamePickerServices,
			IExpressionEditorColorProvider expressionEditorColorProvider,
			IReportsExpressionEditorControlView expressionEditorView, XtraReport report, ExpressionEditorSettings settings) : base(expressionEditorColorProvider) {
			Guard.ArgumentNotNull(expressionFieldNamePickerServices, "expressionFieldNamePickerServices");
			this.expressionFieldNamePickerServices = expressionFieldNamePickerServices;
			this.expressionEditorView = expressionEditorView;
			this.report = report;
			this.settings = settings;
			this.typeDescriptorContext = expressionFieldNamePickerServices.ServiceProvider.GetService<ITypeDescriptorContext>();

			// Without this picker the Fields category falls back to whatever
			// base.GetEditForCategory returns.
			if(!settings.HasCrossTabCellFunctionality) {
				expressionFieldNamePicker = new ExpressionFieldNamePicker(new DataContextOptions(true, true)) { AddNoneNode = false, BorderStyle = BorderStyles.NoBorder, Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right) };
				ConfigureTreeView(expressionFieldNamePicker);
				expressionFieldNamePicker.MouseDoubleClick += ExpressionFieldNamePicker_MouseDoubleClick;
				expressionFieldNamePicker.FocusedNodeChanged += ExpressionFieldNamePicker_FocusedNodeChanged;
			}

			// The tree view is created even when report items are hidden, so GetEditForCategory
			// always has a control for the Report Items category.
			reportItemsTreeView = new XRControlTreeView(expressionFieldNamePickerServices.ServiceProvider);
			ConfigureTreeView(reportItemsTreeView);

			if(!settings.HideReportItems) {
				reportItemsController = new XRControlTreeViewExpressionController(expressionFieldNamePickerServices.ServiceProvider) { AddNoneNode = false };
				reportItemsController.EditValueChanging += ReportItemsTreeViewController_EditValueChanging;
				reportItemsController.CaptureTreeList(reportItemsTreeView);
			}

			treeListCategories.OptionsNavigation.UseTabKey = false;
			description.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Auto;
		}

		public void Initialize(DataPair dataPair) {
			// Dropping the member makes the picker start from the data source root instead of the
			// current data member.
			if(settings.ShowFullFieldList) {
				dataPair = new DataPair(dataPair.Source, string.Empty);
			}

			if(expressionFieldNamePicker != null) {
				string dataSourceString = string.Empty;
				Collection<Pair<object, string>> initializationDataSources = new Collection<Pair<object, string>>();

				// When the data source is hidden or absent, only parameters (if any) are listed,
				// and the picker opens with no preselected member.
				if(!settings.HideDataSource && dataPair.Source != null) {
					initializationDataSources.Add(new Pair<object, string>(dataPair.Source, dataPair.Member));
					dataSourceString = dataPair.Member;
				}

				if(!settings.HasCrossTabCellFunctionality) {
					// Report parameters are added as a second root through the report's parameters
					// data source, but only when at least one exists. A null report counts as zero
					// parameters.
					if((report?.Parameters.Count ?? 0) > 0) {
						initializationDataSources.Add(new Pair<object, string>(report.ParametersDataSource, string.Empty));
					}
				}

				expressionFieldNamePicker.Start(initializationDataSources, expressionFieldNamePickerServices.ServiceProvider, dataSourceString);
			}

			if(reportItemsController != null) {
				reportItemsController.Start(typeDescriptorContext, report);
			}
		}

		public event EventHandler<DataMemberInsertingEventArgs> DataMemberInserting;

		protected override Control GetEditForCategory(string category) {
			if(category == fieldsCategory && expressionFieldNamePicker != null) return expressionFieldNamePicker;
			if(category == reportItemsCategory) return reportItemsTreeView;
			return base.GetEditForCategory(category);
		}

		protected override void OnTreeListCategoryChanged(string newCategory) {
			base.OnTreeListCategoryChanged(newCategory);
			layoutItemDescription.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			layoutItemItemList.OptionsTableLayoutItem.ColumnSpan = 1;
			layoutItemSearch.OptionsTableLayoutItem.ColumnSpan = 1;
			if(newCategory == fieldsCategory && expressionFieldNamePicker != null) {
				UpdateDescription(expressionFieldNamePicker.SelectedNode);
			} else if(newCategory == reportItemsCategory || newCategory == valuesCategory) {
				UpdateDescription(null);
				layoutItemDescription.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				layoutItemItemList.OptionsTableLayoutItem.ColumnSpan = 2;
				layoutItemSearch.OptionsTableLayoutItem.ColumnSpan = 2;
			} else {
				// Other categories use the base item list, so its focused node refreshes the
				// description.
				OnItemsTreeListFocusedNodeChanged();
			}
		}
		public override void Initialize(IEnumerable<FunctionInfo> functions, ILookup<string, ItemInfoBase> items) {
			var initializeItems = items;
			// In the normal case the "Parameters" group is dropped from the items list, and the
			// remaining items are regrouped by each item's own Category. Parameters are then
			// offered through the picker's parameters data source added in Initialize instead.
			if(!settings.HasCrossTabCellFunctionality) {
				initializeItems = items
					.Where(x => x.Key != "Parameters")
					.SelectMany(x => x)
					.ToLookup(x => x.Category);
			}
			base.Initialize(functions, initializeItems);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(reportItemsController != null) {
					reportItemsController.EditValueChanging -= ReportItemsTreeViewController_EditValueChanging;
					reportItemsController.Dispose();
					reportItemsController = null;
				}
				if(expressionFieldNamePicker != null) {
					expressionFieldNamePicker.MouseDoubleClick -= ExpressionFieldNamePicker_MouseDoubleClick;
					expressionFieldNamePicker.FocusedNodeChanged -= ExpressionFieldNamePicker_FocusedNodeChanged;
					// A control that is still parented is left alone here, because its parent
					// disposes it as part of its own Controls collection.
					if(expressionFieldNamePicker.Parent == null) {
						expressionFieldNamePicker.Dispose();
						expressionFieldNamePicker = null;
					}
				}

				if(reportItemsTreeView != null && reportItemsTreeView.Parent == null) {
					reportItemsTreeView.Dispose();
					reportItemsTreeView = null;
				}
			}
			base.Dispose(disposing);
		}

		void ExpressionFieldNamePicker_MouseDoubleClick(object sender, MouseEventArgs e) {
			ExpressionFieldNamePicker control = (ExpressionFieldNamePicker)sender;
			// Hit-testing the click point means a double-click on empty space or on a
			// non-insertable node inserts nothing, even when a node is selected.
			TreeListNode node = control.CalcHitInfo(e.Location).Node;
			if(!IsDbClickSupported(node)) {
				return;
			}
			string dataMember = control.GetSelectedDataMember();
			if(!string.IsNullOrEmpty(dataMember)) AddNewDataMember(dataMember, false, false);
		}
		bool IsDbClickSupported(TreeListNode node) {
			// Data source roots cannot be inserted, and neither can a parameter node that has
			// children, which is a parameter group rather than a single parameter.
			if(node == null || node is DataSourceListNode)
				return false;
			if(node is DataMemberListNode memberNode && memberNode.DataSource is ParametersDataSource && memberNode.HasChildren)
				return false;
			return true;
		}
		void ReportItemsTreeViewController_EditValueChanging(object sender, CancelEventArgs e) {
			XRControlTreeViewController control = (XRControlTreeViewController)sender;
			XRControl editValue = control.EditValue;
			if(editValue == null) return;
			// The report itself is referred to as "Report", and every other control by its Name.
			string name = editValue is XtraReport ? "Report" : editValue.Name;
			// Marked as a handler insertion, so the controller skips field normalization. A dot is
			// appended so the user can go straight on to a property, and the autocomplete popup
			// shown next offers the members.
			AddNewDataMember(EmbeddedFieldsHelper.GetDataMember("ReportItems", name), true, true);
			expressionEditorView.ShowAutoCompletePopup();
		}
		/// <summary>
		/// Subscribers may replace args.DataMember, and the possibly rewritten value is what gets
		/// inserted. With addDot the final text is that value plus ".".
		/// </summary>
		void AddNewDataMember(string dataMember, bool isHandler, bool addDot) {
			DataMemberInsertingEventArgs args = new DataMemberInsertingEventArgs(dataMember, isHandler);
			RaiseDataMemberInserting(args);
			string selectedMember = args.DataMember;
			if(addDot) selectedMember += ".";
			OnElementSelected(new IntelliElementSelectedEventArgs(selectedMember));
		}
		void RaiseDataMemberInserting(DataMemberInsertingEventArgs args) {
			if(DataMemberInserting != null) DataMemberInserting(this, args);
		}
		void ExpressionFieldNamePicker_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
			UpdateDescription(e.Node);
		}
		void UpdateDescription(TreeListNode node) {
			description.Text = ExpressionEditorFieldListDescriptionGenerator.GenerateDescription(node);
		}
		/// <summary>
		/// Assumes the tree list already has at least one column. Smart filtering lets the search
		/// box filter nodes.
		/// </summary>
		static void ConfigureTreeView(TreeList treeList) {
			treeList.Columns[0].Caption = "Caption";
			treeList.OptionsBehavior.EnableFiltering = true;
			treeList.OptionsFilter.FilterMode = FilterMode.Smart;
			treeList.OptionsNavigation.UseTabKey = false;
		}
	}
}
