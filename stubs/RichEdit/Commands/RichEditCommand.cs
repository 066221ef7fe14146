/*
 * Stand-in for a rich edit control's command: it acts on the control it is made for.
 */
namespace DevExpress.XtraRichEdit.Commands {
	public abstract partial class RichEditCommand {
		protected RichEditCommand(RichEditControl control) {
			Control = control;
		}
		public RichEditControl Control { get; private set; }
		public abstract void Execute();
	}
}
