/*
 * Drop-down editor of a style property: lists the report's styles, with entries for no style and
 * for a new one. A new style joins the designer's container and the report's style sheet.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRControlStyleEditor : UITypeEditor {
		internal const string NoneItem = "(none)";
		internal const string NewItem = "(new)";
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
			// The designer host is taken from the provider first and from the context second. The
			// editor opens only when the host's root component is an XtraReport; otherwise the
			// original value comes back untouched.
			IDesignerHost host = (provider != null ? provider.GetService(typeof(IDesignerHost)) : null) as IDesignerHost ?? (context != null ? context.GetService(typeof(IDesignerHost)) as IDesignerHost : null);
			XtraReport report = host != null ? host.RootComponent as XtraReport : null;
			if(editorService == null || report == null)
				return value;
			using(ListBox list = new ListBox() { IntegralHeight = false, BorderStyle = BorderStyle.None }) {
				list.Items.Add(NoneItem);
				list.Items.Add(NewItem);
				list.Items.AddRange(report.StyleSheet.Cast<object>().ToArray());
				list.DisplayMember = "Name";
				// A null value highlights "(none)", so a property with no style opens on that
				// entry.
				list.SelectedItem = value ?? NoneItem;
				// Closing the drop-down on click makes DropDownControl return as soon as any item
				// is clicked.
				list.Click += (sender, e) => editorService.CloseDropDown();
				editorService.DropDownControl(list);
				// Clicking nothing, or the style already set, returns the same value, so the
				// property sees no change.
				if(list.SelectedItem == null || list.SelectedItem == value)
					return value;
				if(NoneItem.Equals(list.SelectedItem))
					return null;
				// Anything other than the two fixed strings is a style from the style sheet and is
				// returned directly. Only "(new)" falls through, after the list box has been
				// disposed.
				if(!NewItem.Equals(list.SelectedItem))
					return list.SelectedItem;
			}
			XRControlStyle style = new XRControlStyle();
			// Adding the style to the container and adding it to the style sheet share one
			// transaction, so both steps are undone together.
			new TransactionHelper(host).PerformInTransaction("Add new style", () => {
				AddToContainer(style, host);
				report.StyleSheet.Add(style);
			});
			return style;
		}
		protected virtual void AddToContainer(XRControlStyle style, IDesignerHost host) {
			host.AddToContainer(style, false);
		}
	}
}
