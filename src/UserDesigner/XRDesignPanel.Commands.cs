/*
 * Runs a designer command from the toolbars, ribbon and menus: the ReportCommand is mapped to the
 * command ID its executor handles and invoked through the menu command service with the
 * arguments given.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignPanel {
		static readonly Dictionary<ReportCommand, CommandID> commandIDs = new Dictionary<ReportCommand, CommandID>() {
			{ ReportCommand.AlignBottom, StandardCommands.AlignBottom },
			{ ReportCommand.AlignHorizontalCenters, StandardCommands.AlignHorizontalCenters },
			{ ReportCommand.AlignLeft, StandardCommands.AlignLeft },
			{ ReportCommand.AlignRight, StandardCommands.AlignRight },
			{ ReportCommand.AlignToGrid, StandardCommands.AlignToGrid },
			{ ReportCommand.AlignTop, StandardCommands.AlignTop },
			{ ReportCommand.AlignVerticalCenters, StandardCommands.AlignVerticalCenters },
			{ ReportCommand.BackColor, FormattingCommands.BackColor },
			{ ReportCommand.BandCollapseAll, BandCommands.CollapseAll },
			{ ReportCommand.BandExpandAll, BandCommands.ExpandAll },
			{ ReportCommand.BarCodeSymbology, BarCodeCommands.Symbology },
			{ ReportCommand.BorderDashStyle, BorderCommands.BorderDashStyle },
			{ ReportCommand.BorderWidth, BorderCommands.BorderWidth },
			{ ReportCommand.BringToFront, StandardCommands.BringToFront },
			{ ReportCommand.CharacterCombCellHeight, CharacterCombCommands.CellHeight },
			{ ReportCommand.CharacterCombCellHorizontalSpacing, CharacterCombCommands.CellHorizontalSpacing },
			{ ReportCommand.CharacterCombCellVerticalSpacing, CharacterCombCommands.CellVerticalSpacing },
			{ ReportCommand.CharacterCombCellWidth, CharacterCombCommands.CellWidth },
			{ ReportCommand.ChartAddSeriesViewArea, ChartCommands.AddSeriesViewArea },
			{ ReportCommand.ChartAddSeriesViewBar, ChartCommands.AddSeriesViewBar },
			{ ReportCommand.ChartAddSeriesViewLine, ChartCommands.AddSeriesViewLine },
			{ ReportCommand.ChartAddSeriesViewOther, ChartCommands.AddSeriesViewOther },
			{ ReportCommand.ChartAddSeriesViewPieAndDoughnut, ChartCommands.AddSeriesViewPieAndDoughnut },
			{ ReportCommand.ChartAddSeriesViewRadarAndPolar, ChartCommands.AddSeriesViewRadarAndPolar },
			{ ReportCommand.ChartAddSeriesViewRange, ChartCommands.AddSeriesViewRange },
			{ ReportCommand.ChartAppearanceName, ChartCommands.AppearanceName },
			{ ReportCommand.ChartPaletteName, ChartCommands.PaletteName },
			{ ReportCommand.CenterHorizontally, StandardCommands.CenterHorizontally },
			{ ReportCommand.CenterVertically, StandardCommands.CenterVertically },
			{ ReportCommand.Copy, StandardCommands.Copy },
			{ ReportCommand.Cut, StandardCommands.Cut },
			{ ReportCommand.FontBold, FormattingCommands.FontBold },
			{ ReportCommand.FontItalic, FormattingCommands.FontItalic },
			{ ReportCommand.FontName, FormattingCommands.FontName },
			{ ReportCommand.FontSize, FormattingCommands.FontSize },
			{ ReportCommand.FontUnderline, FormattingCommands.FontUnderline },
			{ ReportCommand.ForeColor, FormattingCommands.ForeColor },
			{ ReportCommand.GaugeViewTypeStyle, GaugeCommands.ViewTypeStyle },
			{ ReportCommand.HorizSpaceConcatenate, StandardCommands.HorizSpaceConcatenate },
			{ ReportCommand.HorizSpaceDecrease, StandardCommands.HorizSpaceDecrease },
			{ ReportCommand.HorizSpaceIncrease, StandardCommands.HorizSpaceIncrease },
			{ ReportCommand.HorizSpaceMakeEqual, StandardCommands.HorizSpaceMakeEqual },
			{ ReportCommand.HtmlBackward, HtmlCommands.Backward },
			{ ReportCommand.HtmlFind, HtmlCommands.Find },
			{ ReportCommand.HtmlForward, HtmlCommands.Forward },
			{ ReportCommand.HtmlHome, HtmlCommands.Home },
			{ ReportCommand.HtmlRefresh, HtmlCommands.Refresh },
			{ ReportCommand.JustifyCenter, FormattingCommands.JustifyCenter },
			{ ReportCommand.JustifyJustify, FormattingCommands.JustifyJustify },
			{ ReportCommand.JustifyLeft, FormattingCommands.JustifyLeft },
			{ ReportCommand.JustifyRight, FormattingCommands.JustifyRight },
			{ ReportCommand.Language, LocalizationCommands.Language },
			{ ReportCommand.NewReport, UICommands.NewReport },
			{ ReportCommand.PageMargins, PageCommands.Margins },
			{ ReportCommand.PageOrientation, PageCommands.Orientation },
			{ ReportCommand.PageSetup, PageCommands.PageSetup },
			{ ReportCommand.PageSize, PageCommands.PaperKind },
			{ ReportCommand.Paste, StandardCommands.Paste },
			{ ReportCommand.PivotGridAddField, PivotGridCommands.AddField },
			{ ReportCommand.Redo, StandardCommands.Redo },
			{ ReportCommand.ScriptsSelectControl, ScriptsCommands.ScriptsSelectControl },
			{ ReportCommand.ScriptsSelectEvent, ScriptsCommands.ScriptsSelectEvent },
			{ ReportCommand.SendToBack, StandardCommands.SendToBack },
			{ ReportCommand.ShapeType, ShapeCommands.Type },
			{ ReportCommand.ShowLocalizableProperties, LocalizationCommands.ShowLocalizableProperties },
			{ ReportCommand.ShowScriptsTab, ReportTabControlCommands.ShowScriptsTab },
			{ ReportCommand.SizeToControl, StandardCommands.SizeToControl },
			{ ReportCommand.SizeToControlHeight, StandardCommands.SizeToControlHeight },
			{ ReportCommand.SizeToControlWidth, StandardCommands.SizeToControlWidth },
			{ ReportCommand.SizeToGrid, StandardCommands.SizeToGrid },
			{ ReportCommand.SparklineView, SparklineCommands.View },
			{ ReportCommand.StyleName, FormattingCommands.StyleName },
			{ ReportCommand.Undo, StandardCommands.Undo },
			{ ReportCommand.VertSpaceConcatenate, StandardCommands.VertSpaceConcatenate },
			{ ReportCommand.VertSpaceDecrease, StandardCommands.VertSpaceDecrease },
			{ ReportCommand.VertSpaceIncrease, StandardCommands.VertSpaceIncrease },
			{ ReportCommand.VertSpaceMakeEqual, StandardCommands.VertSpaceMakeEqual },
			{ ReportCommand.ZoomIn, ZoomCommands.ZoomIn },
			{ ReportCommand.ZoomOut, ZoomCommands.ZoomOut },
		};
		void InvokeMenuCommand(ReportCommand command, object[] args) {
			CommandID commandID;
			IMenuCommandServiceEx menuCommandService = GetService(typeof(IMenuCommandService)) as IMenuCommandServiceEx;
			if(commandIDs.TryGetValue(command, out commandID) && menuCommandService != null)
				menuCommandService.GlobalInvoke(commandID, args);
		}
	}
}
