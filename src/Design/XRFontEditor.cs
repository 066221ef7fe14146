/*
 * Edits a Font property with a standard Windows font dialog that hides Apply, color and vertical
 * fonts. The dialog is created once per editor instance and reused, preset with the current font
 * when the value is a Font. The value is kept in a field while the dialog runs. If the native
 * dialog raises an access violation, the font's details are added to Logify custom data before the
 * exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Text;
using System.Runtime.ExceptionServices;
using System.Security;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.Logify;

namespace DevExpress.XtraReports.Design {
	public class XRFontEditor : UITypeEditor {
		FontDialog fontDialog;
		private object value;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			this.value = value;
			if(provider != null) {
				IWindowsFormsEditorService edSvs = provider.GetService<IWindowsFormsEditorService>();
				if(edSvs != null) {
					if(fontDialog == null) {
						fontDialog = new FontDialog();
						fontDialog.ShowApply = false;
						fontDialog.ShowColor = false;
						fontDialog.AllowVerticalFonts = false;
					}
					if(value is Font)
						fontDialog.Font = (Font)value;
					if(ShowDialog(fontDialog) == DialogResult.OK)
						this.value = fontDialog.Font;
				}
			}
			value = this.value;
			// Cleared so the editor does not hold on to the font between calls.
			this.value = null;
			return value;
		}

		/// <summary>
		/// On .NET Framework 4 these attributes are needed for the catch block to see an
		/// AccessViolationException at all.
		/// </summary>
		[HandleProcessCorruptedStateExceptions, SecuritySafeCritical]
		DialogResult ShowDialog(CommonDialog dlg) {
			try {
				return DialogRunner.ShowDialog(dlg);
			} catch(AccessViolationException) {
				AddLogifyInfo(value);
				throw;
			}
		}

		static void AddLogifyInfo(object value) {
			bool isFont = value is Font;
			LogifyState.Instance.CustomData.Add("value is Font", isFont.ToString());
			if(isFont) {
				Font font = (Font)value;
				string desc = string.Format("Name: '{0}'; OriginalFontName: '{1}'; Size: {2} {3} ({4} pt); Style: {5}; Charset: {6}; Vertical {7}",
					font.Name ?? "<null>", font.OriginalFontName ?? "<null>", font.Size, font.Unit, font.SizeInPoints, font.Style, font.GdiCharSet, font.GdiVerticalFont);
				LogifyState.Instance.CustomData.Add("FontInfo", desc);
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
	}
}
