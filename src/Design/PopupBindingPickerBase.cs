/*
 * Base of the drop-down pickers of a design binding: started on the data sources it offers (a data
 * source, or a data source and member pair), the current binding and the popup editor it drops
 * down from, whose popup it fills.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	abstract class PopupBindingPickerBase : UserControl {
		protected PopupBindingPickerBase() {
			Height = 250;
		}
		public void Start(object[] dataSources, IServiceProvider serviceProvider, DesignBinding designBinding, Control containerControl) {
			Pair<object, string>[] pairs = Array.ConvertAll(dataSources ?? new object[0], item => item as Pair<object, string> ?? new Pair<object, string>(item, string.Empty));
			Fill(pairs, serviceProvider, designBinding);
			PopupContainerControl popup = (containerControl as PopupContainerEdit)?.Properties.PopupControl;
			if(popup != null && Parent != popup) {
				Dock = DockStyle.Fill;
				popup.Height = Height;
				popup.Controls.Add(this);
			}
		}
		protected abstract void Fill(Pair<object, string>[] dataSources, IServiceProvider serviceProvider, DesignBinding designBinding);
	}
}
