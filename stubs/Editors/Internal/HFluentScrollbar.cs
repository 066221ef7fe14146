/*
 * Stand-in for the UI-control suite's horizontal auto-hiding scroll bar.
 */
namespace DevExpress.XtraEditors.Internal {
	public partial class HFluentScrollbar : FluentScrollbar {
	}
}
