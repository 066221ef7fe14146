/*
 * Listener bound to a design panel it can get or set.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignPanelListener {
		XRDesignPanel XRDesignPanel { get; set; }
	}
}
