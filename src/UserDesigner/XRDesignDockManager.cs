/*
 * Dock manager of the designer form: it holds the designer's tool windows, each a dock panel of a
 * DesignDockPanelType, and shows or hides them by that type.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignDockManager : DockManager {
		public IEnumerable<TypedDesignDockPanel> GetDesignDockPanels() {
			return Panels.OfType<TypedDesignDockPanel>();
		}
		public void SetWindowVisibility(DesignDockPanelType designDockPanels, bool visible) {
			foreach(TypedDesignDockPanel panel in GetDesignDockPanels())
				if((designDockPanels & panel.PanelType) != 0)
					panel.Visible = visible;
		}
	}
	public abstract partial class TypedDesignDockPanel : DockPanel {
		protected internal abstract DesignDockPanelType PanelType { get; }
	}
}
