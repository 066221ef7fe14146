/*
 * Stand-in for the ribbon library's drop-down of the ribbon's application button.
 */
namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonControl {
		public ApplicationMenu ApplicationButtonDropDownControl { get; set; }
	}
}
