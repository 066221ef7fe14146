/*
 * Base of designer forms built around a design dock manager.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract class XRDesignFormExBase : Form {
		public abstract XRDesignDockManager DesignDockManager { get; }
	}
}
