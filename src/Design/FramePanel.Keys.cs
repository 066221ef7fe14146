/*
 * The design view's keys: the arrow keys, alone or with Ctrl and Shift, run the standard
 * keyboard move, nudge and size commands, and Delete, Ctrl+X, C, V, Z and Y the standard delete,
 * clipboard, undo and redo commands, through the menu command service.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		/// <summary>
		/// Only the exact combinations below map to a command, because keyData carries all modifier
		/// bits. Ctrl+Shift+Left gives KeyNudgeWidthDecrease, while Alt+Left or Ctrl+Alt+C gives
		/// null.
		/// </summary>
		static CommandID GetKeyCommand(Keys keyData) {
			switch(keyData) {
				case Keys.Left: return MenuCommands.KeyMoveLeft;
				case Keys.Right: return MenuCommands.KeyMoveRight;
				case Keys.Up: return MenuCommands.KeyMoveUp;
				case Keys.Down: return MenuCommands.KeyMoveDown;
				case Keys.Control | Keys.Left: return MenuCommands.KeyNudgeLeft;
				case Keys.Control | Keys.Right: return MenuCommands.KeyNudgeRight;
				case Keys.Control | Keys.Up: return MenuCommands.KeyNudgeUp;
				case Keys.Control | Keys.Down: return MenuCommands.KeyNudgeDown;
				case Keys.Shift | Keys.Left: return MenuCommands.KeySizeWidthDecrease;
				case Keys.Shift | Keys.Right: return MenuCommands.KeySizeWidthIncrease;
				case Keys.Shift | Keys.Up: return MenuCommands.KeySizeHeightDecrease;
				case Keys.Shift | Keys.Down: return MenuCommands.KeySizeHeightIncrease;
				case Keys.Control | Keys.Shift | Keys.Left: return MenuCommands.KeyNudgeWidthDecrease;
				case Keys.Control | Keys.Shift | Keys.Right: return MenuCommands.KeyNudgeWidthIncrease;
				case Keys.Control | Keys.Shift | Keys.Up: return MenuCommands.KeyNudgeHeightDecrease;
				case Keys.Control | Keys.Shift | Keys.Down: return MenuCommands.KeyNudgeHeightIncrease;
				case Keys.Delete: return StandardCommands.Delete;
				case Keys.Control | Keys.X: return StandardCommands.Cut;
				case Keys.Control | Keys.C: return StandardCommands.Copy;
				case Keys.Control | Keys.V: return StandardCommands.Paste;
				case Keys.Control | Keys.Z: return StandardCommands.Undo;
				case Keys.Control | Keys.Y: return StandardCommands.Redo;
			}
			return null;
		}
		/// <summary>
		/// Mapped keys are reported as input keys, so arrows and Delete reach OnKeyDown on this
		/// panel instead of being taken for focus navigation. Other keys keep the base behaviour.
		/// </summary>
		protected override bool IsInputKey(Keys keyData) {
			return GetKeyCommand(keyData) != null || base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// KeyData includes the modifiers, so it matches the combined cases of GetKeyCommand.
			CommandID command = GetKeyCommand(e.KeyData);
			IMenuCommandService service = host.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			// The base handler runs first, so KeyDown subscribers see the key before the command
			// does. Handled is set only when a command is mapped, the service exists, and
			// GlobalInvoke reports that it ran the command; otherwise the key passes on.
			if(command != null && service != null && service.GlobalInvoke(command))
				e.Handled = true;
		}
	}
}
