/*
 * A designer tool window: a dock panel captioned with its localized text whose content is the
 * design control it creates. The design panel given to it goes on to that control.
 */
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraReports.UserDesigner {
	public abstract partial class TypedDesignDockPanel {
		IDesignControl designControl;
		XRDesignPanel xrDesignPanel;
		protected TypedDesignDockPanel() : base() {
			InitializeDesignControl();
		}
		protected TypedDesignDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) {
			InitializeDesignControl();
		}
		protected abstract string LocalizedText { get; }
		protected IDesignControl DesignControl { get { return designControl; } }
		public virtual XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				xrDesignPanel = value;
				if(designControl != null)
					designControl.XRDesignPanel = value;
			}
		}
		protected virtual IDesignControl CreateDesignControl() {
			return null;
		}
		protected virtual void UpdateLightView(bool lightViewEnabled) {
		}
		void InitializeDesignControl() {
			Text = LocalizedText;
			designControl = CreateDesignControl();
			Control control = designControl as Control;
			if(control != null) {
				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
		}
	}
}
