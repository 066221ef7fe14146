/*
 * Keeps the design panel of a designer tool item of one kind: the panel is dropped when it is
 * disposed, and on the item's disposal.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRDesignTreeListItemHelper {
		readonly string kind;
		readonly Control control;
		XRDesignPanel xrDesignPanel;
		public XRDesignTreeListItemHelper(string kind, Control control) {
			this.kind = kind;
			this.control = control;
		}
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				if(xrDesignPanel == value)
					return;
				if(xrDesignPanel != null)
					xrDesignPanel.Disposed -= OnPanelDisposed;
				xrDesignPanel = value;
				if(xrDesignPanel != null)
					xrDesignPanel.Disposed += OnPanelDisposed;
			}
		}
		void OnPanelDisposed(object sender, EventArgs e) {
			XRDesignPanel = null;
		}
		public void DoDispose(bool disposing) {
			if(disposing)
				XRDesignPanel = null;
		}
	}
}
