/*
 * Text box that tracks whether its content is a report expression and carries that flag through
 * the clipboard. Copy or cut add an extra marker format to the clipboard data. A paste that finds
 * the marker sets the flag, and a clear resets it.
 */
namespace DevExpress.XtraReports.Design {
	using System.Windows.Forms;

	class EditableFieldTextBox : TextBox {
		public static bool ControlHasExpressionBinding(Control control) {
			EditableFieldTextBox textbox = control as EditableFieldTextBox;
			return textbox != null && textbox.HasExpressionBinding;
		}
		public bool HasExpressionBinding { get; set; }
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// Handles Ctrl+A here and suppresses the key press so nothing else processes it.
			if(e.KeyData == (Keys.A | Keys.Control)) {
				SelectAll();
				e.Handled = e.SuppressKeyPress = true;
			}
		}		
		protected override void WndProc(ref Message m) {
			// Base processing runs first, so after a copy or cut the clipboard already holds the
			// text that gets extended here.
			base.WndProc(ref m);
			const uint WM_CUT = 0x0300;
			const uint WM_COPY = 0x0301;
			const uint WM_PASTE = 0x0302;
			const uint WM_CLEAR = 0x0303;
			if(HasExpressionBinding) {
				if(m.Msg == WM_COPY || m.Msg == WM_CUT) {
					IDataObject data = Clipboard.GetDataObject();
					if(data != null) {
						DataObject extendedData = Clone(data);
						// Only the presence of this format matters, so its value is an empty
						// string.
						extendedData.SetData("XRExpressionBinding Identifier", string.Empty);
						Clipboard.SetDataObject(extendedData);
					}
				}
			}
			if(m.Msg == WM_PASTE) {
				IDataObject data = Clipboard.GetDataObject();
				if(data != null) {
					if(data.GetDataPresent("XRExpressionBinding Identifier")) {
						HasExpressionBinding = true;
					}
				}
			}
			else if(HasExpressionBinding && m.Msg == WM_CLEAR) {
				HasExpressionBinding = false;
			}
		}

		/// <summary>
		/// Copies every format's data into a new DataObject so the marker can be added without
		/// losing the copied text.
		/// </summary>
		static DataObject Clone(IDataObject dataObject) {
			DataObject data = new DataObject();
#pragma warning disable DX0301 // Do not use DataObject.GetFormats
			string[] formats = dataObject.GetFormats(false);
#pragma warning restore DX0301 // Do not use DataObject.GetFormats
			foreach(string f in formats) {
				object value = dataObject.GetData(f);
				data.SetData(f, value);
			}
			return data;
		}
	}
}
