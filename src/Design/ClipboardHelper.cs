/*
 * Turns clipboard or drag data into a new report control in two steps: TryCreateControl picks the
 * control type and stores a deferred initializer, and Initialize later applies that content to the
 * control it returned. Bitmap, RTF, HTML and text formats are tried in that order before a dropped
 * file path, whose extension picks a picture, rich text, PDF or label control. Each successful
 * result starts at a fixed size.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.XtraPrinting.Drawing;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.UI;

	class ClipboardHelper {
		/// <summary>
		/// Set by a successful TryCreateControl; its lambda casts its argument to the control type
		/// created there, so it must be given that control.
		/// </summary>
		Action<XRControl> initialize;

		public void Initialize(XRControl control) {
			if(initialize != null) {
				initialize(control);
			}
		}

		/// <summary>
		/// Fixed default of 200 by 100 units at a Dpi of 100.
		/// </summary>
		void SetControlSize(XRControl control) {
			control.SizeF = new System.Drawing.SizeF(200, 100);
			control.Dpi = 100;
		}

		/// <summary>
		/// The first format present with usable content wins; empty or null strings and bitmap data
		/// that isn't an Image fall through to the next format.
		/// </summary>
		public bool TryCreateControl(IDataObject data, out XRControl control) {
			if(data.GetDataPresent(DataFormats.Bitmap)) {
#pragma warning disable CS0618
				System.Drawing.Image image = data.GetData(DataFormats.Bitmap) as System.Drawing.Image;
#pragma warning restore CS0618
				if(image != null) {
					initialize = x => ((XRPictureBox)x).ImageSource = new ImageSource(image);
					control = new XRPictureBox();
					SetControlSize(control);
					return true;
				}
			}
			if(data.GetDataPresent(DataFormats.Rtf)) {
				string rtf = data.GetData(DataFormats.Rtf) as string;
				if(!string.IsNullOrEmpty(rtf)) {
					initialize = x => {
						SetRichContent(() => {
							((XRRichText)x).Rtf = rtf;
						});
					};
					control = new XRRichText();
					SetControlSize(control);
					return true;
				}
			}
			if(data.GetDataPresent(DataFormats.Html)) {
				string html = data.GetData(DataFormats.Html) as string;
				if(!string.IsNullOrEmpty(html)) {
					initialize = x => {
						SetRichContent(() => {
							// The HTML string is turned back into UTF-8 bytes for the clipboard
							// HTML parser; its HtmlContent is what the control receives.
							byte[] encodedHtml = System.Text.Encoding.UTF8.GetBytes(html);
							DevExpress.XtraRichEdit.Commands.Internal.HtmlClipboardData htmlClipboardData = new DevExpress.XtraRichEdit.Commands.Internal.HtmlClipboardData(encodedHtml);
							((XRRichText)x).Html = htmlClipboardData.HtmlContent;
						});
					};
					control = new XRRichText();
					SetControlSize(control);
					return true;
				}
			}
			if(data.GetDataPresent(DataFormats.Text)) {
				string text = data.GetData(DataFormats.Text) as string;
				if(!string.IsNullOrEmpty(text)) {
					initialize = x => { x.Text = text; };
					control = new XRLabel();
					SetControlSize(control);
					return true;
				}
			}
			string file;
			// The file branch leaves sizing to this caller, so file-based controls get the same
			// default size.
			if(data.TryGetDropFilePath(out file) && TryCreateControl(file, out control)) {
				SetControlSize(control);
				return true;
			}
			control = null;
			return false;
		}
		bool TryCreateControl(string file, out XRControl control) {
			string ext = System.IO.Path.GetExtension(file);
			// Extensions are compared ignoring case, so ".PNG" matches a ".png" entry.
			if(FileExtensions.Image.Any(x => string.Equals(x, ext, StringComparison.OrdinalIgnoreCase))) {
				// Files are read only when Initialize runs, not here, so a file that is missing by
				// then fails at that point.
				initialize = x => { ((XRPictureBox)x).ImageSource = Native.ImageResolver.CreateFromFile((XRPictureBox)x, file); };
				control = new XRPictureBox();
				return true;
			}
			if(FileExtensions.Rtf.Any(x => string.Equals(x, ext, StringComparison.OrdinalIgnoreCase))) {
				initialize = x => {
					SetRichContent(() => {
						((XRRichText)x).LoadFile(file);
					});
				};
				control = new XRRichText();
				return true;
			}
			if(FileExtensions.Pdf.Any(x => string.Equals(x, ext, StringComparison.OrdinalIgnoreCase))) {
				initialize = x => { ((XRPdfContent)x).Source = System.IO.File.ReadAllBytes(file); };
				control = new XRPdfContent();
				return true;
			}
			if(FileExtensions.Text.Any(x => string.Equals(x, ext, StringComparison.OrdinalIgnoreCase))) {
				initialize = x => { ((XRLabel)x).Text = System.IO.File.ReadAllText(file); };
				control = new XRLabel();
				return true;
			}
			// With no known extension the initializer is cleared, so Initialize then does nothing.
			initialize = null;
			control = null;
			return false;
		}
		/// <summary>
		/// Shows a wait cursor while rich content loads, and restores it even if loading throws.
		/// </summary>
		void SetRichContent(Action action) {
			try {
				CursorStorage.SetCursor(Cursors.WaitCursor);
				action();
			}
			finally {
				CursorStorage.RestoreCursor();
			}
		}
	}
}
