/*
 * Designer form that owns a dock manager and an MDI controller and can show or hide its dock
 * panels. It opens a report with or without a look and feel, and shows as a dialog or not.
 * IsDisposed lets callers check before reusing it.
 */
using DevExpress.XtraReports.UI;
using System;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignForm : System.IDisposable, ISupportLookAndFeel {
		XRDesignDockManager DesignDockManager { get; }
		XRDesignMdiController DesignMdiController { get; }
		void SetWindowVisibility(DesignDockPanelType designDockPanels, bool visible);
		void OpenReport(XtraReport report, UserLookAndFeel lookAndFeel);
		void OpenReport(XtraReport report);
		System.Windows.Forms.DialogResult ShowDialog();
		void Show();
		bool IsDisposed { get; }
	}
}
