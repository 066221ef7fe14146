/*
 * A panel that creates a docked browser control on first use and forwards navigation, refresh and
 * find to it. The find dialog is opened by executing an OLE command on the loaded document through
 * a COM command-target interface declared here. Documents that don't expose that interface are
 * left alone.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	class BrowserControl : PanelControl {
		/// <summary>
		/// Created lazily on first access, filled to the panel and added to its controls.
		/// </summary>
		internal WebBrowser WebBrowser {
			get {
				if (webBrowser == null) {
					webBrowser = new WebBrowser();
					webBrowser.Dock = DockStyle.Fill;
					Controls.Add(webBrowser);
				}
				return webBrowser;
			}
		}

		public void GoBack() { WebBrowser.GoBack(); }
		public void GoForward() { WebBrowser.GoForward(); }
		public void GoHome() { WebBrowser.GoHome(); }
		public void RefreshBrowser() { WebBrowser.Refresh(); }
		public void ShowFindDialog() { WebBrowser.ShowFindDialog(); }
		public void ClearHtmlBrowser() {
			// Reads the field, not the property, so clearing never creates a browser; only a
			// browser with a loaded document is reset to an empty page.
			if(webBrowser?.Document != null) WebBrowser.DocumentText = "<html></html>";
		}
		public void Navigate(string path) {
			WebBrowser.Navigate(path);
		}
		WebBrowser webBrowser;
	}
	[ToolboxItem(false)]
	public class WebBrowser : System.Windows.Forms.WebBrowser {
		public void ShowFindDialog() {
			object o = new object();
			// The DOM document is queried for the command-target interface, and the enum's Find
			// command is sent in the shell document view command group with no input.
			IOleCommandTarget target = Document?.DomDocument as IOleCommandTarget;
			if(target != null)
				target.Exec(ref CGID_ShellDocView, (int)MiscCommandTarget.Find, 0, null, o);
		}

		static System.Guid CGID_ShellDocView = new System.Guid("ED016940-BD5B-11CF-BA4E-00C04FD70816");

		/// <summary>
		/// Only Exec is called; QueryStatus is declared because COM interface methods must appear
		/// in vtable order.
		/// </summary>
		[ComImport, Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		ComVisible(true)]
		interface IOleCommandTarget {
			[PreserveSig]
			[return: MarshalAs(UnmanagedType.I4)]
			int QueryStatus(
				ref System.Guid pguidCmdGroup,
				int cCmds,
				[MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] OLECMD[] prgCmds,
				[In, Out] System.IntPtr pCmdText);

			[PreserveSig]
			[return: MarshalAs(UnmanagedType.I4)]
			int Exec(
				ref System.Guid pguidCmdGroup,
				int nCmdID,
				int nCmdexecopt,
				[MarshalAs(UnmanagedType.LPArray), In]
		System.Object[] pvaIn,
				System.Object pvaOut);
		}
		struct OLECMD {
			[MarshalAs(UnmanagedType.U4)]
			public int cmdID;
			[MarshalAs(UnmanagedType.U4)]
			public int cmdf;
		}
		enum MiscCommandTarget {
			Find = 1,
			ViewSource,
			Options
		}
	}
}
