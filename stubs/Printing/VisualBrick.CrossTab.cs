/*
 * Stand-in for the printing layer's visual brick: the report control that printed it.
 */
namespace DevExpress.XtraPrinting {
	public partial class VisualBrick {
		public object BrickOwner { get; set; }
	}
}
