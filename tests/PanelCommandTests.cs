/*
 * Runs formatting, tab, zoom, pivot grid and clipboard commands through the design panel's
 * ExecCommand and checks the controls they change. Formatting commands read their current state
 * from the primary selected control and apply the new value to every selected one. Value commands
 * take that value from the argument array. AddLabel puts a second label below the designer's label
 * in the same band and adds it to the container without passing a name.
 */
using System.ComponentModel.Design;
using System.Linq;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class PanelCommandTests {
		static XRLabel AddLabel(OpenDesigner designer) {
			XRLabel label = new XRLabel() { Name = "label2", BoundsF = new RectangleF(0, 30, 100, 25) };
			designer.Label.Parent.Controls.Add(label);
			designer.Host.Container.Add(label);
			return label;
		}
		[Fact]
		public void FontStyleFollowsThePrimaryControlAndValuesApplyToTheSelection() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRLabel other = AddLabel(designer);
				// Only other starts bold, so the selection is mixed.
				other.Font = new Font(other.Font, FontStyle.Bold);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { other, designer.Label }, SelectionTypes.Replace);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label }, SelectionTypes.Primary);
				// The primary label is not bold, so FontBold turns bold on, and it does so for
				// both labels.
				designer.Panel.ExecCommand(ReportCommand.FontBold);
				Assert.True(designer.Label.Font.Bold && other.Font.Bold);
				// Now the primary is bold, so the toggle turns bold off everywhere.
				designer.Panel.ExecCommand(ReportCommand.FontBold);
				Assert.False(designer.Label.Font.Bold || other.Font.Bold);
				designer.Label.TextAlignment = TextAlignment.BottomLeft;
				// Only the horizontal part changes, so BottomLeft becomes BottomCenter.
				designer.Panel.ExecCommand(ReportCommand.JustifyCenter);
				Assert.Equal(TextAlignment.BottomCenter, designer.Label.TextAlignment);
				// The size arrives as the string "14" and the width as a float. Each value applies
				// to the whole selection, so both labels change even though each assertion checks
				// only one.
				designer.Panel.ExecCommand(ReportCommand.FontSize, new object[] { "14" });
				designer.Panel.ExecCommand(ReportCommand.BorderWidth, new object[] { 3f });
				designer.Panel.ExecCommand(ReportCommand.ForeColor, new object[] { Color.Red });
				Assert.Equal(14f, other.Font.Size);
				Assert.Equal(3f, designer.Label.BorderWidth);
				Assert.Equal(Color.Red, other.ForeColor);
			}
		}
		[Fact]
		public void TabCommandsSelectTheirPage() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The tab control is obtained as a service of the panel.
				ReportTabControl tabs = (ReportTabControl)designer.Panel.GetService(typeof(ReportTabControl));
				designer.Panel.ExecCommand(ReportCommand.ShowScriptsTab);
				Assert.Equal(TabIndices.Scripts, tabs.SelectedIndex);
			}
		}
		[Fact]
		public void ZoomCommandsStepTheZoomButNeverBelowATenth() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ZoomService zoom = ZoomService.GetInstance(designer.Host);
				designer.Panel.ExecCommand(ReportCommand.ZoomIn);
				// One ZoomIn takes the factor to 1.1, compared to three decimals because the
				// factor is a float.
				Assert.Equal(1.1f, zoom.ZoomFactor, 3);
				for(int i = 0; i < 12; i++)
					designer.Panel.ExecCommand(ReportCommand.ZoomOut);
				// After twelve ZoomOut steps the factor rests at 0.1, the lower bound.
				Assert.Equal(0.1f, zoom.ZoomFactor, 3);
			}
		}
		[Fact]
		public void PivotFieldsGalleryAddsAFieldInThePickedAreaToTheSelectedPivotGrid() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPivotGrid pivotGrid = new XRPivotGrid() { Name = "pivotGrid", BoundsF = new RectangleF(0, 30, 200, 100) };
				designer.Label.Parent.Controls.Add(pivotGrid);
				designer.Host.Container.Add(pivotGrid);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { pivotGrid }, SelectionTypes.Replace);
				// The area comes as the command argument. The new field is added to the selected
				// pivot grid and sited under its own name.
				designer.Panel.ExecCommand(ReportCommand.PivotGridAddField, new object[] { PivotArea.DataArea });
				XRPivotGridField field = Assert.Single(pivotGrid.Fields);
				Assert.Equal(PivotArea.DataArea, field.Area);
				Assert.Same(field, designer.Host.Container.Components[field.Name]);
			}
		}
		[Fact]
		public void CutRemovesTheSelectedControlAndPasteBringsItBackIntoTheSelectedBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band band = designer.Label.Band;
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label }, SelectionTypes.Replace);
				// Cut removes the label from the band, and the band itself is then selected as the
				// paste target.
				designer.Panel.ExecCommand(ReportCommand.Cut);
				Assert.Empty(band.Controls);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { band }, SelectionTypes.Replace);
				designer.Panel.ExecCommand(ReportCommand.Paste);
				// Paste adds exactly one label to the selected band, carrying the cut label's
				// text.
				XRLabel pasted = Assert.IsType<XRLabel>(Assert.Single(band.Controls.Cast<XRControl>()));
				Assert.Equal("Hello", pasted.Text);
			}
		}
	}
}
