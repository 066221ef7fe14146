/*
 * Draws a centred hint text over a panel whose brick holds no child bricks, after the base
 * adornment has run. Derived classes change only the text, through the overridable Text property.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Localization;
using System.Drawing.Imaging;

namespace DevExpress.XtraReports.Design.Behaviours {
	class PanelDesignerBehaviour : DesignerBehaviour {
		protected virtual string Text { get { return ReportStringId.UD_EmptyIndicatorText.GetString(); } }
		public PanelDesignerBehaviour(IServiceProvider servProvider)
			: base(servProvider) {
		}
		public override void AdornControl(ControlDrawEventArgs e) {
			base.AdornControl(e);
			VisualBrick brick = e.Brick;
			if(brick.Bricks.Count == 0) {
				RectangleF clientBounds = brick.GetClientRectangle(e.Bounds, GraphicsDpi.Document);
				// The hint sits in the client rectangle shrunk by the brick's padding, with both
				// in document units.
				RectangleF paddingBounds = brick.Padding.Deflate(clientBounds, GraphicsDpi.Document);
				using(BrickStringFormat brickStringFormat = BrickStringFormat.Create(TextAlignment.MiddleCenter, true))
					e.Graph.DrawString(Text, BrickStyle.DefaultFont, UI.XRControl.GetBrush(Color.Black), paddingBounds, brickStringFormat.Value);
			}
		}
	}
}
