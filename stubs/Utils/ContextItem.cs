/*
 * Stand-in for the UI suite's context button shown over a control, placed by its alignment options.
 */
namespace DevExpress.Utils {
	public partial class ContextItem {
		readonly ContextItemAlignmentOptions alignmentOptions = new ContextItemAlignmentOptions();
		public ContextItemAlignmentOptions AlignmentOptions { get { return alignmentOptions; } }
	}
}
