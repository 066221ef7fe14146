/*
 * Drives the designer's layout commands on labels placed in one band, then checks the bounds,
 * child order and undo history they leave. AddLabel sites each new control in both the band's
 * Controls and the host container. Select fixes the selection and its primary component, and
 * Enabled reads a command's state from the menu command service. Every command acts on the
 * selection current when it runs, so each test selects before executing. The primary component is
 * the reference that alignment and sizing copy from, and it stays in place itself.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class LayoutCommandTests {
		/// <summary>
		/// Adds the control to the same parent as the designer's label and to the host container
		/// under the given name. The parent puts it into the report tree, and the container sites
		/// it so the selection and command services can work with it.
		/// </summary>
		static XRLabel AddLabel(OpenDesigner designer, string name, RectangleF bounds) {
			XRLabel label = new XRLabel() { Name = name, BoundsF = bounds };
			designer.Label.Parent.Controls.Add(label);
			designer.Host.Container.Add(label, name);
			return label;
		}
		/// <summary>
		/// The first call replaces the whole selection with primary followed by others. The second
		/// keeps those members and only marks primary as the primary component, which the alignment
		/// and sizing commands use as their reference.
		/// </summary>
		static void Select(OpenDesigner designer, object primary, params object[] others) {
			ISelectionService selection = designer.Panel.GetService<ISelectionService>();
			selection.SetSelectedComponents(new object[] { primary }.Concat(others).ToArray(), SelectionTypes.Replace);
			selection.SetSelectedComponents(new object[] { primary }, SelectionTypes.Primary);
		}
		/// <summary>
		/// Reads Enabled through IMenuCommandService, so the check sees the command status the
		/// designer computes for the current selection.
		/// </summary>
		static bool Enabled(OpenDesigner designer, CommandID id) {
			return designer.Panel.GetService<IMenuCommandService>().FindCommand(id).Enabled;
		}
		[Fact]
		public void AlignAndSizeFollowThePrimarySelectionOfTwoOrMoreControls() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Label.BoundsF = new RectangleF(50, 10, 100, 20);
				XRLabel other = AddLabel(designer, "other", new RectangleF(10, 40, 60, 30));
				Select(designer, designer.Label);
				// With a single control selected there is nothing to align against, so the command
				// stays disabled.
				Assert.False(Enabled(designer, StandardCommands.AlignLeft));
				Select(designer, designer.Label, other);
				Assert.True(Enabled(designer, StandardCommands.AlignLeft));
				// Only other moves: its left edge takes the primary label's left of 50, and the
				// rest of (10, 40, 60, 30) is kept.
				designer.Panel.ExecCommand(ReportCommand.AlignLeft);
				Assert.Equal(new RectangleF(50, 40, 60, 30), other.BoundsF);
				// The right edges meet at the label's 50 + 100 = 150, so other's left becomes 150
				// - 60 = 90.
				designer.Panel.ExecCommand(ReportCommand.AlignRight);
				Assert.Equal(90f, other.LeftF);
				// The label's centre is at 50 + 100 / 2 = 100, so other, which is 60 wide, starts
				// at 100 - 30 = 70.
				designer.Panel.ExecCommand(ReportCommand.AlignHorizontalCenters);
				Assert.Equal(70f, other.LeftF);
				// The label's bottom is 10 + 20 = 30, and other is 30 high, so its top goes to 30
				// - 30 = 0.
				designer.Panel.ExecCommand(ReportCommand.AlignBottom);
				Assert.Equal(0f, other.TopF);
				// The label's vertical centre is 10 + 20 / 2 = 20, and other's half height is 15,
				// giving a top of 5.
				designer.Panel.ExecCommand(ReportCommand.AlignVerticalCenters);
				Assert.Equal(5f, other.TopF);
				designer.Panel.ExecCommand(ReportCommand.AlignTop);
				Assert.Equal(10f, other.TopF);
				// Only the width is copied from the primary, so other becomes 100 wide and keeps
				// its height of 30.
				designer.Panel.ExecCommand(ReportCommand.SizeToControlWidth);
				Assert.Equal(new SizeF(100, 30), other.SizeF);
				designer.Panel.ExecCommand(ReportCommand.SizeToControlHeight);
				Assert.Equal(new SizeF(100, 20), other.SizeF);
				// Shrinking other to 5 by 5 first shows that SizeToControl copies both dimensions
				// at once.
				other.SizeF = new SizeF(5, 5);
				designer.Panel.ExecCommand(ReportCommand.SizeToControl);
				Assert.Equal(new SizeF(100, 20), other.SizeF);
				// None of the commands above moved or resized the primary label.
				Assert.Equal(new RectangleF(50, 10, 100, 20), designer.Label.BoundsF);
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 100, 50) };
				designer.Label.Parent.Controls.Add(panel);
				designer.Host.Container.Add(panel, "panel");
				// inner sits inside the panel, so its bounds are in the panel's coordinates rather
				// than the band's.
				XRLabel inner = new XRLabel() { Name = "inner", BoundsF = new RectangleF(5, 5, 40, 10) };
				panel.Controls.Add(inner);
				designer.Host.Container.Add(inner, "inner");
				Select(designer, designer.Label, inner);
				// The label and inner have different parents, and alignment is disabled for that
				// selection.
				Assert.False(Enabled(designer, StandardCommands.AlignLeft));
				// With other added the command is executed. AlignTop moves other, but inner, which
				// lives in another container than the primary, keeps its location of (5, 5).
				Select(designer, designer.Label, inner, other);
				designer.Panel.ExecCommand(ReportCommand.AlignTop);
				Assert.Equal(new PointF(5, 5), inner.BoundsF.Location);
			}
		}
		[Fact]
		public void SpacingKeepsTheOutermostControlsAndChangesTheGaps() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The label, middle and last start at lefts 0, 30 and 100 and tops 0, 20 and 50,
				// and all are 20 wide and 10 high.
				designer.Label.BoundsF = new RectangleF(0, 0, 20, 10);
				XRLabel middle = AddLabel(designer, "middle", new RectangleF(30, 20, 20, 10));
				XRLabel last = AddLabel(designer, "last", new RectangleF(100, 50, 20, 10));
				// middle is made primary although it lies between the others, so the spacing
				// commands order the controls by position, not by selection order.
				Select(designer, middle, designer.Label, last);
				// The outermost controls stay put. The span from 0 to 120 holds 60 of widths,
				// leaving 60 of gaps, so each gap becomes 30 and middle lands at 20 + 30 = 50.
				designer.Panel.ExecCommand(ReportCommand.HorizSpaceMakeEqual);
				Assert.Equal(new float[] { 0, 50, 100 }, new[] { designer.Label.LeftF, middle.LeftF, last.LeftF });
				float grid = designer.Report.SnapGridSize;
				// Each gap grows by one snap grid step while the leftmost control stays fixed, so
				// middle moves by one step and last by two.
				designer.Panel.ExecCommand(ReportCommand.HorizSpaceIncrease);
				Assert.Equal(new float[] { 0, 50 + grid, 100 + 2 * grid }, new[] { designer.Label.LeftF, middle.LeftF, last.LeftF });
				designer.Panel.ExecCommand(ReportCommand.HorizSpaceDecrease);
				Assert.Equal(new float[] { 0, 50, 100 }, new[] { designer.Label.LeftF, middle.LeftF, last.LeftF });
				// Concatenating removes the gaps, so each control starts where the previous one
				// ends, at 0, 20 and 40.
				designer.Panel.ExecCommand(ReportCommand.HorizSpaceConcatenate);
				Assert.Equal(new float[] { 0, 20, 40 }, new[] { designer.Label.LeftF, middle.LeftF, last.LeftF });
				designer.Panel.ExecCommand(ReportCommand.VertSpaceConcatenate);
				Assert.Equal(new float[] { 0, 10, 20 }, new[] { designer.Label.TopF, middle.TopF, last.TopF });
				// After Increase the gaps are one grid step each, and MakeEqual leaves them
				// unchanged because they are already equal.
				designer.Panel.ExecCommand(ReportCommand.VertSpaceIncrease);
				designer.Panel.ExecCommand(ReportCommand.VertSpaceMakeEqual);
				Assert.Equal(new float[] { 0, 10 + grid, 20 + 2 * grid }, new[] { designer.Label.TopF, middle.TopF, last.TopF });
				// The first Decrease removes the grid step again. The second finds zero gaps and
				// leaves the tops at 0, 10 and 20 rather than overlapping the controls.
				designer.Panel.ExecCommand(ReportCommand.VertSpaceDecrease);
				designer.Panel.ExecCommand(ReportCommand.VertSpaceDecrease);
				Assert.Equal(new float[] { 0, 10, 20 }, new[] { designer.Label.TopF, middle.TopF, last.TopF });
			}
		}
		[Fact]
		public void OrderCenterAndGridActOnTheSelectedControls() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRControl band = designer.Label.Parent;
				XRLabel other = AddLabel(designer, "other", new RectangleF(13, 27, 31, 18));
				Select(designer, designer.Label);
				// BringToFront moves the selected label to the end of its band's Controls, and
				// SendToBack below moves other to index 0.
				designer.Panel.ExecCommand(ReportCommand.BringToFront);
				Assert.Same(designer.Label, band.Controls[band.Controls.Count - 1]);
				Select(designer, other);
				designer.Panel.ExecCommand(ReportCommand.SendToBack);
				Assert.Same(other, band.Controls[0]);
				Assert.True(Enabled(designer, StandardCommands.AlignToGrid));
				// AlignToGrid snaps other's location and SizeToGrid snaps its size to the report's
				// snap grid, turning (13, 27, 31, 18) into the grid multiples asserted below.
				designer.Panel.ExecCommand(ReportCommand.AlignToGrid);
				designer.Panel.ExecCommand(ReportCommand.SizeToGrid);
				float grid = designer.Report.SnapGridSize;
				Assert.Equal(new RectangleF(grid, 2 * grid, 2 * grid, grid), other.BoundsF);
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 100, 50) };
				band.Controls.Add(panel);
				designer.Host.Container.Add(panel, "panel");
				XRLabel inner = new XRLabel() { Name = "inner", BoundsF = new RectangleF(0, 0, 40, 10) };
				panel.Controls.Add(inner);
				designer.Host.Container.Add(inner, "inner");
				// other belongs to the band and inner to the panel, and each one is centred within
				// its own parent.
				Select(designer, other, inner);
				designer.Panel.ExecCommand(ReportCommand.CenterHorizontally);
				designer.Panel.ExecCommand(ReportCommand.CenterVertically);
				// The band's width is the page width minus the left and right margins.
				float bandWidth = designer.Report.PageWidth - designer.Report.Margins.Left - designer.Report.Margins.Right;
				Assert.Equal(new PointF((bandWidth - 2 * grid) / 2, (band.HeightF - grid) / 2), other.BoundsF.Location);
				// inner is centred in the 100 by 50 panel: (100 - 40) / 2 = 30 and (50 - 10) / 2 =
				// 20.
				Assert.Equal(new PointF(30, 20), inner.BoundsF.Location);
			}
		}
		[Fact]
		public void UndoRevertsTheLastCommandAndRedoAppliesItAgain() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Label.BoundsF = new RectangleF(50, 10, 100, 20);
				XRLabel other = AddLabel(designer, "other", new RectangleF(10, 40, 60, 30));
				Select(designer, designer.Label, other);
				// Two commands are recorded, and each Undo below reverts only the most recent one.
				designer.Panel.ExecCommand(ReportCommand.AlignLeft);
				designer.Panel.ExecCommand(ReportCommand.SizeToControl);
				Assert.True(Enabled(designer, StandardCommands.Undo));
				// Undoing SizeToControl restores other's own size while keeping the left edge from
				// AlignLeft.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new RectangleF(50, 40, 60, 30), other.BoundsF);
				Assert.True(Enabled(designer, StandardCommands.Redo));
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new RectangleF(10, 40, 60, 30), other.BoundsF);
				// Redo reapplies AlignLeft, the command undone last.
				designer.Panel.ExecCommand(ReportCommand.Redo);
				Assert.Equal(new RectangleF(50, 40, 60, 30), other.BoundsF);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				// A new command after an Undo drops the redo history, and AlignTop applies to
				// other at its restored bounds.
				designer.Panel.ExecCommand(ReportCommand.AlignTop);
				Assert.False(Enabled(designer, StandardCommands.Redo));
				Assert.Equal(new RectangleF(10, 10, 60, 30), other.BoundsF);
				XRControl band = other.Parent;
				Select(designer, designer.Label);
				// The band holds the label and other. Bringing the label to front makes it the
				// second child, and the Undo below restores the original order.
				designer.Panel.ExecCommand(ReportCommand.BringToFront);
				Assert.Same(designer.Label, band.Controls[1]);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal(new XRControl[] { designer.Label, other }, band.Controls.ToArray());
				Select(designer, other);
				// Delete is invoked through the menu command service, and removing other from the
				// container leaves it without a site.
				designer.Panel.GetService<IMenuCommandService>().FindCommand(StandardCommands.Delete).Invoke();
				Assert.Null(other.Site);
				// Undoing the deletion sites other in the same container again and puts it back
				// into the same band.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Same(designer.Host.Container, other.Site.Container);
				Assert.Same(band, other.Parent);
				Assert.Contains(other, band.Controls);
			}
		}
	}
}
