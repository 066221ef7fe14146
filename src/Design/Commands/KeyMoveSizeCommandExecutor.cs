/*
 * Moves or resizes the selected controls from the keyboard. KeyMove* and KeySize* step by the
 * report's snap grid while snapping is on (else by one screen pixel); KeyNudge* always step by one
 * screen pixel. A control in a locked band isn't taken past the band's bottom, and the snap lines
 * shown go away a moment after the last key.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class KeyMoveSizeCommandExecutor : KeyCommandExecutor {
		public static readonly CommandID[] CommandIDs = new CommandID[] {
			MenuCommands.KeyMoveLeft, MenuCommands.KeyMoveRight, MenuCommands.KeyMoveUp, MenuCommands.KeyMoveDown,
			MenuCommands.KeyNudgeLeft, MenuCommands.KeyNudgeRight, MenuCommands.KeyNudgeUp, MenuCommands.KeyNudgeDown,
			MenuCommands.KeySizeWidthDecrease, MenuCommands.KeySizeWidthIncrease, MenuCommands.KeySizeHeightDecrease, MenuCommands.KeySizeHeightIncrease,
			MenuCommands.KeyNudgeWidthDecrease, MenuCommands.KeyNudgeWidthIncrease, MenuCommands.KeyNudgeHeightDecrease, MenuCommands.KeyNudgeHeightIncrease
		};
		public KeyMoveSizeCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		protected override string ModifiedPropertyName { get { return "BoundsF"; } }
		protected override void ModifyControl(XRControl xrControl) {
			if(xrControl is Band)
				return;
			int index = System.Array.IndexOf(CommandIDs, cmdID);
			if(index < 0)
				return;
			bool nudge = index / 4 % 2 == 1;
			float step = !nudge && SnapOn(xrControl) ? xrControl.RootReport.SnapGridSize : ZoomService.GetInstance(designerHost).FromScaledPixels(1f, xrControl.Dpi);
			float sign = index % 2 == 0 ? -1 : 1;
			RectangleF bounds = xrControl.BoundsF;
			if(index < 8) {
				if(index % 4 < 2)
					bounds.X += sign * step;
				else
					bounds.Y += sign * step;
			} else {
				if(index % 4 < 2)
					bounds.Width = System.Math.Max(0, bounds.Width + sign * step);
				else
					bounds.Height = System.Math.Max(0, bounds.Height + sign * step);
			}
			if(!CanModifyBandBounds(xrControl.Parent as Band, Rectangle.Round(bounds)))
				return;
			xrControl.BoundsF = bounds;
			SnapLineTimer.Stop();
			SnapLineTimer.Start();
		}
	}
}
