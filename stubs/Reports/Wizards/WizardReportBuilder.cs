/*
 * Stand-in for the reporting engine's report wizard builder: lays out a report from a wizard model.
 * A standard report gets the title in its report header, a caption per field in its page header
 * and the fields side by side in its detail band; a vertical report a caption and field per row;
 * a label report the fields one under another; a cross-tab report a cross tab in its report header,
 * with a style for its cells and the column, row and data fields the model lays out. Template
 * reports are left to the hooks. Each kind calls its before and after hooks, and every build ends
 * with AfterBuild.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.Wizards.CrossTab;

namespace DevExpress.XtraReports.Wizards {
	public partial class WizardReportBuilder {
		const float RowHeight = 25;
		readonly Func<Type, IComponent> componentFactory;
		public WizardReportBuilder(Func<Type, IComponent> componentFactory, bool runtime) {
			this.componentFactory = componentFactory;
		}
		protected static IComponent CreateDefaultComponentFactory(Type type) {
			return (IComponent)Activator.CreateInstance(type);
		}
		public virtual void Build(XtraReport report, ReportModel model) {
			switch(model.ReportType) {
				case ReportType.Standard:
					BeforeBuildStandardReport(report, model);
					AddTitle(report, model);
					PageHeaderBand header = AddBand<PageHeaderBand>(report);
					DetailBand detail = AddBand<DetailBand>(report);
					float width = model.Columns.Length > 0 ? report.PageWidth / model.Columns.Length : 0;
					for(int i = 0; i < model.Columns.Length; i++) {
						AddLabel(header, model.Columns[i], new RectangleF(i * width, 0, width, RowHeight));
						AddLabel(detail, "[" + model.Columns[i] + "]", new RectangleF(i * width, 0, width, RowHeight));
					}
					AfterBuildStandardReport(report);
					break;
				case ReportType.Vertical:
					BeforeBuildVerticalReport(report, model);
					AddTitle(report, model);
					DetailBand rows = AddBand<DetailBand>(report);
					for(int i = 0; i < model.Columns.Length; i++) {
						AddLabel(rows, model.Columns[i], new RectangleF(0, i * RowHeight, report.PageWidth / 2, RowHeight));
						AddLabel(rows, "[" + model.Columns[i] + "]", new RectangleF(report.PageWidth / 2, i * RowHeight, report.PageWidth / 2, RowHeight));
					}
					AfterBuildVerticalReport(report);
					break;
				case ReportType.Label:
					BeforeBuildLabelReport(report, model);
					DetailBand label = AddBand<DetailBand>(report);
					for(int i = 0; i < model.Columns.Length; i++)
						AddLabel(label, "[" + model.Columns[i] + "]", new RectangleF(0, i * RowHeight, report.PageWidth, RowHeight));
					break;
				case ReportType.Crosstab:
					XRCrossTab crossTab = (XRCrossTab)componentFactory(typeof(XRCrossTab));
					crossTab.BoundsF = new RectangleF(0, 0, report.PageWidth, RowHeight * 2);
					crossTab.AllStyles.Add(new XRControlStyle() { Name = "crossTabCellStyle" });
					AddCrossTabFields(crossTab, model);
					AddBand<ReportHeaderBand>(report).Controls.Add(crossTab);
					AfterBuildCrossTabReport(report, model);
					break;
				case ReportType.Template:
					BeforeBuildTemplateReport(report, model);
					AfterBuildTemplateReport(report);
					break;
			}
			AfterBuild(report, model);
		}
		static void AddCrossTabFields(XRCrossTab crossTab, ReportModel model) {
			foreach(CrossTabFieldInfoBase info in model.CrossTabFieldInfo) {
				if(info is CrossTabColumnFieldInfo)
					crossTab.ColumnFields.Add(new CrossTabColumnField() { FieldName = info.FieldName, SortOrder = (XRColumnSortOrder)((CrossTabColumnFieldInfo)info).SortOrder });
				else if(info is CrossTabRowFieldInfo)
					crossTab.RowFields.Add(new CrossTabRowField() { FieldName = info.FieldName, SortOrder = (XRColumnSortOrder)((CrossTabRowFieldInfo)info).SortOrder });
				else if(info is CrossTabDataFieldInfo)
					crossTab.DataFields.Add(new CrossTabDataField() { FieldName = info.FieldName, SummaryType = ((CrossTabDataFieldInfo)info).SummaryType });
			}
		}
		void AddTitle(XtraReport report, ReportModel model) {
			if(!string.IsNullOrEmpty(model.ReportTitle))
				AddLabel(AddBand<ReportHeaderBand>(report), model.ReportTitle, new RectangleF(0, 0, report.PageWidth, RowHeight));
		}
		T AddBand<T>(XtraReport report) where T : Band {
			T band = (T)componentFactory(typeof(T));
			band.HeightF = RowHeight;
			report.Bands.Add(band);
			return band;
		}
		void AddLabel(Band band, string text, RectangleF bounds) {
			XRLabel label = (XRLabel)componentFactory(typeof(XRLabel));
			label.Text = text;
			label.BoundsF = bounds;
			band.Controls.Add(label);
			if(band.HeightF < bounds.Bottom)
				band.HeightF = bounds.Bottom;
		}
		protected virtual void BeforeBuildStandardReport(XtraReport report, ReportModel model) {
		}
		protected virtual void AfterBuildStandardReport(XtraReport report) {
		}
		protected virtual void BeforeBuildVerticalReport(XtraReport report, ReportModel model) {
		}
		protected virtual void AfterBuildVerticalReport(XtraReport report) {
		}
		protected virtual void BeforeBuildLabelReport(XtraReport report, ReportModel model) {
		}
		protected virtual void AfterBuildCrossTabReport(XtraReport report, ReportModel model) {
		}
		protected virtual void BeforeBuildTemplateReport(XtraReport report, ReportModel model) {
		}
		protected virtual void AfterBuildTemplateReport(XtraReport report) {
		}
		protected virtual void AfterBuild(XtraReport report, ReportModel model) {
		}
	}
}
