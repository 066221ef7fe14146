/*
 * Sets a stored report's URL. It uses a drop-down list of standard URLs when they are supported
 * for the context, and otherwise a prompt for a new URL from ReportStorageServiceInteractive.
 * GetEditStyle decides which path EditValue takes, so both stay consistent with the style the
 * property grid shows.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {
	public class ReportUrlEditor : UITypeEditor {
		public ReportUrlEditor()
			: base() { }
		public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
			if(GetEditStyle(context) == UITypeEditorEditStyle.DropDown)
				return RunPicker(context, provider, value);
			else {
				string newUrl = ReportStorageServiceInteractive.GetNewUrl();
				// A null or empty answer keeps the current value.
				if(string.IsNullOrEmpty(newUrl))
					return value;
				else return newUrl;
			}
		}
		string RunPicker(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider != null) {
				try {
					string[] items = ReportStorageServiceInteractive.GetStandardUrls(context);
					ReportUrlPicker picker = new ReportUrlPicker(items);
					picker.SelectionMode = System.Windows.Forms.SelectionMode.One;
					// A null value becomes an empty string for the picker.
					string stringValue = value != null ? (string)value : string.Empty;
					IWindowsFormsEditorService editorService =
						provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
					picker.Start(context, editorService, stringValue);
					editorService.DropDownControl(picker);
					// Only a name found among the standard URLs is kept; any other name gives an
					// empty string, not the old value.
					value = Array.IndexOf(items, picker.ItemName) >= 0 ? picker.ItemName : string.Empty;
					picker.End();
				}
				catch { }
			}
			// If an exception is caught above, the original value is returned.
			return (string)value;
		}
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext typeDescriptorContext) {
			if(!ReportStorageServiceInteractive.GetStandardUrlsSupported(typeDescriptorContext))
				return UITypeEditorEditStyle.Modal;
			else return UITypeEditorEditStyle.DropDown;
		}
	}
}
