/*
 * Disposable container with look and feel that holds a design panel and its report. It exposes a
 * display name and whether it is disposed, syncs its text and can show itself as active.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IXRDesignPanelContainer : ISupportLookAndFeel, IDisposable {
		XRDesignPanel DesignPanel { get; }
		XtraReport Report { get; }
		string ReportDisplayName { get; }
		bool IsDisposed { get; }
		void SynchText();
		void ShowActive();
	}
}
