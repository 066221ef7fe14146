/*
 * Base of the designer's property grid panel: the property grid filling the control under a
 * command bar that derived panels fill in CustomizeBarManger (called while the panel is built),
 * the objects it shows, the services it reads (the design panel's, which the grid also serves),
 * its look and feel and its light view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class PropertyGridUserControl : UserControl {
		readonly PropertyGridControl propertyGridControl;
		readonly UserLookAndFeel lookAndFeel;
		readonly BarManager barManager = new BarManager();
		IServiceProvider serviceProvider;
		public PropertyGridUserControl() {
			lookAndFeel = new UserLookAndFeel(this);
			propertyGridControl = new CustomPropertyGridControl() { Dock = DockStyle.Fill };
			Controls.Add(propertyGridControl);
			CustomizeBarManger(barManager);
		}
		protected virtual void CustomizeBarManger(BarManager barManager) {
			if(barManager.Bars.Count == 0)
				barManager.Bars.Add(new Bar() { BarName = "PropertyGridBar" });
		}
		protected void SetBarButtonToolTip(BarItem item, string text) {
			SuperToolTip superTip = new SuperToolTip();
			superTip.Items.AddTitle(item.Caption);
			superTip.Items.Add(text);
			item.SuperTip = superTip;
		}
		public BarManager BarManager { get { return barManager; } }
		public PropertyGridControl PropertyGridControl { get { return propertyGridControl; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public virtual IServiceProvider ServiceProvider {
			get { return serviceProvider; }
			set {
				serviceProvider = value;
				propertyGridControl.ServiceProvider = value;
			}
		}
		public object[] SelectedObjects {
			get { return propertyGridControl.SelectedObjects; }
			set { propertyGridControl.SelectedObjects = value; }
		}
		public virtual bool EnableLightView { get; set; }
		protected bool ShowCategories { get { return propertyGridControl.OptionsBehavior.PropertySort == PropertySort.Categorized; } }
		protected override void Dispose(bool disposing) {
			if(disposing)
				barManager.Dispose();
			base.Dispose(disposing);
		}
	}
}
