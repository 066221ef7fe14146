/*
 * Kinds of what a drop at a position would do: a plain drop, a drop shown with a warning, or a
 * refused drop.
 */
namespace DevExpress.XtraReports.Design.View {
	public enum ActionKind {
		Default,
		Warning,
		CancelDrop
	}
}
