/*
 * Extends the form layout so it also saves and restores the form's dock panel layout. That layout
 * is stored as text in a serializable property. The dock part always runs after the base form
 * layout and swallows its own exceptions.
 */
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraPrinting.Preview;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner {
	public class DesignFormLayout : FormLayout {
		DockManager dockManager;
		/// <summary>
		/// Resolved lazily from the form, trying IDesignForm first and then XRDesignFormExBase. The
		/// result is cached once it is non-null; a null result is looked up again on the next
		/// access.
		/// </summary>
		DockManager DockManager {
			get {
				if(dockManager == null)
					dockManager = ((this.Form as IDesignForm)?.DesignDockManager)
							   ?? (this.Form as XRDesignFormExBase)?.DesignDockManager;
				return dockManager;
			}
		}

		[XtraSerializableProperty]
		public string DockManagerLayout { get; set; }

		public DesignFormLayout(Form form) : base(form) { }
		public override void RestoreFormLayout() {
			base.RestoreFormLayout();
			RestoreDockManagerLayoutSafely();
		}
		public override void SaveFormLayout() {
			base.SaveFormLayout();
			SaveDockManagerLayoutSafely();
		}
		/// <summary>
		/// The stream is rewound before reading, because saving leaves the position at the end. If
		/// an exception occurs, it is discarded and DockManagerLayout keeps its previous value.
		/// </summary>
		private void SaveDockManagerLayoutSafely() {
			try {
				if(DockManager != null) {
					using(var stream = new MemoryStream()) {
						DockManager.SaveLayoutToStream(stream);
						stream.Seek(0, SeekOrigin.Begin);
						using(var reader = new StreamReader(stream))
							DockManagerLayout = reader.ReadToEnd();
					}
				}
			} catch { }
		}
		/// <summary>
		/// Does nothing when the text is blank or there is no dock manager. The text is encoded as
		/// UTF-8, which matches StreamReader's default decoding on save.
		/// </summary>
		private void RestoreDockManagerLayoutSafely() {
			try {
				if (!string.IsNullOrWhiteSpace(DockManagerLayout) && DockManager != null) {
					using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(DockManagerLayout))) {
						DockManager.RestoreLayoutFromStream(stream);
					}
				}
			} catch { }
		}
	}
}
