/*
 * Checks in-place editing of rich text in the report designer view, driven through calls on the
 * view's protected input handlers. A double-click on the control opens an InplaceEditControl over
 * it. Clicking outside commits the text, Escape closes the editor, and Undo on the panel takes
 * back the committed change. The tests check that the editor takes the control's bounds, colour,
 * text and RTF formatting.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class RichInplaceEditTests {
		/// <summary>
		/// Moves, presses, releases and then double-clicks at one point, and returns the editor the
		/// view then hosts, or null if none opened; SingleOrDefault throws if there are two.
		/// </summary>
		static InplaceEditControl OpenEditor(Control view, PointF point) {
			DesignerInput.Mouse(view, "OnMouseMove", MouseButtons.None, point);
			DesignerInput.Mouse(view, "OnMouseDown", MouseButtons.Left, point);
			DesignerInput.Mouse(view, "OnMouseUp", MouseButtons.Left, point);
			DesignerInput.Send(view, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, (int)point.X, (int)point.Y, 0));
			return view.Controls.OfType<InplaceEditControl>().SingleOrDefault();
		}

		[Fact]
		public void DoubleClickingARichTextEditsItInPlaceAndCommitsItsRichTextUndoably() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRRichText richText = new XRRichText() { Name = "richText", Text = "Hello", ForeColor = Color.Red, BoundsF = new RectangleF(0, 30, 200, 50) };
				DesignerInput.Add(designer, designer.Label.Band, richText);
				IBandViewInfoService viewService = DesignerInput.ViewService(designer);
				Control view = viewService.View;
				RectangleF bounds = viewService.GetControlClientBounds(richText);
				PointF inside = new PointF(bounds.X + 20, bounds.Y + 10);
				InplaceEditControl editor = OpenEditor(view, inside);
				Assert.Equal("Hello", editor.Text);
				Assert.Equal(Rectangle.Round(bounds), editor.Bounds);
				Assert.Equal(Color.Red.ToArgb(), editor.ForeColor.ToArgb());
				editor.Select(editor.TextLength, 0);
				editor.SelectedText = "\nWorld";
				editor.SelectAll();
				editor.SelectionColor = Color.Blue;
				// Ctrl+Space resets the selection's formatting to the control's own red fore
				// colour.
				DesignerInput.Send(editor, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Space));
				Assert.Equal(Color.Red.ToArgb(), editor.SelectionColor.ToArgb());
				// A press and release at one point 20 pixels right of the control, outside it,
				// closes the editor and commits its text.
				DesignerInput.MouseDrag(view, new PointF(bounds.Right + 20, inside.Y), new PointF(bounds.Right + 20, inside.Y));
				Assert.Null(view.Controls.OfType<InplaceEditControl>().SingleOrDefault());
				editor = OpenEditor(view, inside);
				Assert.Equal("Hello\nWorld", editor.Text);
				editor.Text = "Bye";
				DesignerInput.Send(editor, "OnKeyDown", new KeyEventArgs(Keys.Escape));
				Assert.Null(view.Controls.OfType<InplaceEditControl>().SingleOrDefault());
				// After Escape closes the editor, one Undo brings the text back to Hello.
				designer.Panel.ExecCommand(ReportCommand.Undo);
				Assert.Equal("Hello", OpenEditor(view, inside).Text);
			}
		}
		[Fact]
		public void ARichTextIsEditedInPlaceWithItsOwnFormatting() {
			using(OpenDesigner designer = new OpenDesigner())
			using(RichTextBox box = new RichTextBox() { Text = "Bold text" }) {
				box.Select(0, 4);
				box.SelectionFont = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
				box.SelectionColor = Color.Blue;
				XRRichText richText = new XRRichText() { Name = "richText", Rtf = box.Rtf, BoundsF = new RectangleF(0, 30, 200, 50) };
				DesignerInput.Add(designer, designer.Label.Band, richText);
				IBandViewInfoService viewService = DesignerInput.ViewService(designer);
				RectangleF bounds = viewService.GetControlClientBounds(richText);
				PointF inside = new PointF(bounds.X + 20, bounds.Y + 10);
				InplaceEditControl editor = OpenEditor(viewService.View, inside);
				editor.Select(editor.TextLength, 0);
				editor.SelectedText = "\nSecond";
				DesignerInput.MouseDrag(viewService.View, new PointF(bounds.Right + 20, inside.Y), new PointF(bounds.Right + 20, inside.Y));
				editor = OpenEditor(viewService.View, inside);
				Assert.Equal("Bold text\nSecond", editor.Text);
				// The first four characters keep the bold, 20-point, blue formatting from the RTF
				// after a second line is added and committed.
				editor.Select(0, 4);
				Assert.True(editor.SelectionFont.Bold);
				Assert.Equal(20, editor.SelectionFont.Size, 1);
				Assert.Equal(Color.Blue.ToArgb(), editor.SelectionColor.ToArgb());
			}
		}
	}
}
