/*
 * The report's style sheet dialog: it lists the report's styles, edits the selected one in a
 * property grid, and adds or removes styles; each add or remove is one undoable change of the
 * report's StyleSheet.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class StyleSheetEditorForm : Form {
		readonly XtraReport report;
		readonly IServiceProvider provider;
		readonly ListBox styles = new ListBox() { Dock = DockStyle.Left, Width = 180, DisplayMember = "Name" };
		readonly PropertyGrid properties = new PropertyGrid() { Dock = DockStyle.Fill };
		public StyleSheetEditorForm(XtraReport report, IServiceProvider provider) {
			this.report = report;
			this.provider = provider;
			Text = "Styles";
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 32 };
			Button add = new Button() { Text = "Add" };
			Button remove = new Button() { Text = "Remove" };
			Button close = new Button() { Text = "Close", DialogResult = DialogResult.OK };
			add.Click += (sender, e) => AddStyle();
			remove.Click += (sender, e) => RemoveStyle(styles.SelectedItem as XRControlStyle);
			buttons.Controls.AddRange(new Control[] { add, remove, close });
			CancelButton = close;
			styles.SelectedIndexChanged += (sender, e) => properties.SelectedObject = styles.SelectedItem;
			Controls.AddRange(new Control[] { properties, styles, buttons });
			FillStyles();
		}
		IDesignerHost Host { get { return provider.GetService(typeof(IDesignerHost)) as IDesignerHost; } }
		void FillStyles() {
			styles.Items.Clear();
			foreach(XRControlStyle style in report.StyleSheet)
				styles.Items.Add(style);
		}
		void AddStyle() {
			XRControlStyle style = new XRControlStyle();
			ChangeStyleSheet("Add style", () => {
				Host.AddToContainer(style, true);
				report.StyleSheet.Add(style);
			});
			FillStyles();
			styles.SelectedItem = style;
		}
		void RemoveStyle(XRControlStyle style) {
			if(style == null)
				return;
			ChangeStyleSheet("Remove style", () => DesignToolHelper.RemoveFromContainer(Host, style));
			FillStyles();
		}
		void ChangeStyleSheet(string description, Action change) {
			IComponentChangeService changeService = provider.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			PropertyDescriptor property = Accessor.GetPropertyDescriptor(report, "StyleSheet");
			new TransactionHelper(Host).PerformInTransaction(description, () => {
				changeService?.OnComponentChanging(report, property);
				change();
				changeService?.OnComponentChanged(report, property, null, null);
			});
		}
	}
}
