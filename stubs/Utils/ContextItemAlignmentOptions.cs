/*
 * Stand-in for the UI suite's placing of a context button: the panel and the position in it.
 */
namespace DevExpress.Utils {
	public partial class ContextItemAlignmentOptions {
		public ContextItemPanel Panel { get; set; }
		public ContextItemPosition Position { get; set; }
	}
}
