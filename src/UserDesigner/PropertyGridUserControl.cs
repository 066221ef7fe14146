/*
 * Base of the designer's property grid panel: the property grid filling the control, the objects
 * it shows, the services it reads (the design panel's), its look and feel and its light view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class PropertyGridUserControl : UserControl {
		readonly PropertyGridControl propertyGridControl;
		readonly UserLookAndFeel lookAndFeel;
		IServiceProvider serviceProvider;
		public PropertyGridUserControl() {
			lookAndFeel = new UserLookAndFeel(this);
			propertyGridControl = new CustomPropertyGridControl() { Dock = DockStyle.Fill };
			Controls.Add(propertyGridControl);
		}
		public PropertyGridControl PropertyGridControl { get { return propertyGridControl; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public virtual IServiceProvider ServiceProvider {
			get { return serviceProvider; }
			set { serviceProvider = value; }
		}
		public object[] SelectedObjects {
			get { return propertyGridControl.SelectedObjects; }
			set { propertyGridControl.SelectedObjects = value; }
		}
		public virtual bool EnableLightView { get; set; }
	}
}
