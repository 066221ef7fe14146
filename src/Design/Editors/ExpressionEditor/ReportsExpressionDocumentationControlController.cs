/*
 * Controls the report expression editor's documentation panel. It feeds the panel the bound data
 * source and member, and handles its DataMemberInserting event. Each inserted member is made
 * relative to the bound data member, normalized to a field path where needed, and shaped by
 * FieldNameHelper to suit the current editor text and caret position. The result is written back
 * into the event arguments, which the panel then inserts. Initialize must be called after
 * construction for the panel to load its lists.
 */
using System;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	public class ReportsExpressionDocumentationControlController : IExpressionDocumentationControlController {
		readonly IReportsExpressionDocumentationControlView view;
		readonly DataPair dataPair;
		readonly IReportsExpressionEditorControlView reportsExpressionEditorControlView;
		readonly IDisplayNamePropertyContainer displayNamePropertyContainer;
		readonly ExpressionEditorSettings settings;
		readonly IDataContextService dataContextService;
		public ReportsExpressionDocumentationControlController(IReportsExpressionDocumentationControlView view,
			DataPair dataPair,
			IReportsExpressionEditorControlView reportsExpressionEditorControlView,
			IDisplayNamePropertyContainer displayNamePropertyContainer,
			ExpressionEditorSettings settings,
			IDataContextService dataContextService) {
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(dataPair, "dataPair");
			Guard.ArgumentNotNull(reportsExpressionEditorControlView, "reportsExpressionEditorControlView");
			Guard.ArgumentNotNull(displayNamePropertyContainer, "displayNamePropertyContainer");
			Guard.ArgumentNotNull(settings, "settings");
			Guard.ArgumentNotNull(dataContextService, "dataContextService");
			this.view = view;
			this.dataPair = dataPair;
			this.reportsExpressionEditorControlView = reportsExpressionEditorControlView;
			this.displayNamePropertyContainer = displayNamePropertyContainer;
			this.settings = settings;
			this.dataContextService = dataContextService;
			view.DataMemberInserting += View_DataMemberInserting;
		}
		public void Initialize() {
			view.Initialize(dataPair);
		}
		string GetSelectedDataMember(string dataMember) {
			string member = dataPair.Member;
			// Removes the bound member prefix. For example, with member "Orders", "Orders.Price"
			// becomes "Price". "OrdersX.Price" stays unchanged because the prefix must be followed
			// by a dot. An empty member or an empty input also leaves the input unchanged.
			if(string.IsNullOrEmpty(member) || string.IsNullOrEmpty(dataMember) || !dataMember.StartsWith(member + ".")) return dataMember;
			return dataMember.Substring(member.Length + 1);
		}
		void View_DataMemberInserting(object sender, DataMemberInsertingEventArgs e) {
			string dataMember = GetSelectedDataMember(e.DataMember);
			string realDataMember = dataMember;
			// Parameter references are left exactly as the panel produced them. Returning early
			// keeps e.DataMember unchanged, without even removing the prefix.
			if(ExpressionBindingHelper.IsParameterSyntax(dataMember))
				return;
			ExpressionEditorInfo expressionEditorInfo = reportsExpressionEditorControlView.GetExpressionEditorInfo();
			FieldNameHelper fieldNameHelper = new FieldNameHelper(expressionEditorInfo.Text);
			// Field-list insertions are resolved from display names to a real path. The first try
			// is relative to the bound member, then from the data source root, and finally the raw
			// member is kept if both attempts return empty. Report item insertions skip this step.
			if(!e.IsHandler) {
				XRDataContextBase dataContext = (XRDataContextBase)dataContextService.CreateDataContext(new DataContextOptions(true, true));
				realDataMember = ExpressionBindingHelper.NormalizeDataMember(dataContext, dataPair.Source, dataMember, dataPair.Member, x => x.DisplayName);
				if(string.IsNullOrEmpty(realDataMember)) {
					realDataMember = ExpressionBindingHelper.NormalizeDataMember(dataContext, dataPair.Source, dataMember, string.Empty, x => x.DisplayName);
				}
				if(string.IsNullOrEmpty(realDataMember)) {
					realDataMember = dataMember;
				}
			}
			// A member that is already fully bracketed keeps the helper's output as is. Any other
			// member is normalized once more after the helper has shaped it for the caret
			// position.
			bool isDataMemberPathSpacesNeeded = realDataMember.StartsWith("[") && realDataMember.EndsWith("]");
			string fieldName = fieldNameHelper.GetFieldName(realDataMember, expressionEditorInfo.CaretPosition, isDataMemberPathSpacesNeeded);
			if(isDataMemberPathSpacesNeeded)
				e.DataMember = fieldName;
			else
				e.DataMember = ExpressionBindingHelper.NormalizeDataMember(fieldName);
		}
	}
}
