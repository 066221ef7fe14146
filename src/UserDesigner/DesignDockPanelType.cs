/*
 * The designer's tool windows as flags, so one value can name several dock panels to hide or
 * show. None and All name no panel and every panel.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner {
	[Flags]
	public enum DesignDockPanelType {
		None = 0,
		FieldList = 1,
		PropertyGrid = 2,
		ReportExplorer = 4,
		ToolBox = 8,
		GroupAndSort = 16,
		ErrorList = 32,
		ReportGallery = 64,
		All = FieldList | PropertyGrid | ReportExplorer | ToolBox | GroupAndSort | ErrorList | ReportGallery
	}
}
