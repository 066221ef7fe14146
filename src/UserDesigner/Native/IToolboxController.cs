/*
 * Disposable toolbox controller told when a design panel activates, deactivates or needs an
 * activity update.
 */
using System;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IToolboxController : IDisposable {
		void OnActivated(XRDesignPanel panel);
		void OnDeactivated(XRDesignPanel panel);
		void UpdateToolboxActivity(XRDesignPanel panel);
	}
}
