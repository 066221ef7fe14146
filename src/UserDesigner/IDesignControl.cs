/*
 * Control bound to a design panel it can get or set.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignControl {
		XRDesignPanel XRDesignPanel { get; set; }
	}
}
