/*
 * Dialog that edits a report's style sheet: the styles listed by name, the grid of the selected
 * one, and buttons that add a new style to the designer and the sheet or remove the selected one
 * from both. Each change is made at once as one undoable change of the sheet.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class StyleSheetEditorForm : Form {
		readonly XtraReport report;
		readonly IServiceProvider provider;
		readonly ListBox styleList = new ListBox() { Name = "styleList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = DockStyle.Fill, ToolbarVisible = false };
		public StyleSheetEditorForm(XtraReport report, IServiceProvider provider) {
			this.report = report;
			this.provider = provider;
			Text = "Style Sheet Editor";
			ClientSize = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			Button addButton = new Button() { Name = "addButton", Text = "Add" };
			Button removeButton = new Button() { Name = "removeButton", Text = "Remove" };
			Button closeButton = new Button() { Name = "closeButton", Text = "Close", DialogResult = DialogResult.OK };
			addButton.Click += (s, e) => ChangeSheet(AddStyle);
			removeButton.Click += (s, e) => ChangeSheet(RemoveStyle);
			CancelButton = closeButton;
			SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
			FlowLayoutPanel listButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36 };
			listButtons.Controls.AddRange(new Control[] { addButton, removeButton });
			split.Panel1.Controls.Add(styleList);
			split.Panel1.Controls.Add(listButtons);
			split.Panel2.Controls.Add(propertyGrid);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(closeButton);
			Controls.Add(split);
			Controls.Add(buttons);
			styleList.SelectedIndexChanged += (s, e) => propertyGrid.SelectedObject = styleList.SelectedItem;
			propertyGrid.PropertyValueChanged += (s, e) => RefreshStyles(styleList.SelectedItem);
			RefreshStyles(null);
		}
		void RefreshStyles(object selected) {
			styleList.BeginUpdate();
			styleList.Items.Clear();
			foreach(XRControlStyle style in report.StyleSheet)
				styleList.Items.Add(style);
			styleList.EndUpdate();
			styleList.SelectedItem = selected;
			if(styleList.SelectedIndex < 0 && styleList.Items.Count > 0)
				styleList.SelectedIndex = styleList.Items.Count - 1;
		}
		void ChangeSheet(Func<IDesignerHost, object> change) {
			IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
			IComponentChangeService changeService = (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
			PropertyDescriptor property = TypeDescriptor.GetProperties(report)["StyleSheet"];
			DesignerTransaction transaction = host.CreateTransaction("Style sheet changed");
			object selected;
			try {
				changeService.OnComponentChanging(report, property);
				selected = change(host);
				changeService.OnComponentChanged(report, property, null, null);
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
			RefreshStyles(selected);
		}
		object AddStyle(IDesignerHost host) {
			XRControlStyle style = (XRControlStyle)host.CreateComponent(typeof(XRControlStyle));
			report.StyleSheet.Add(style);
			return style;
		}
		object RemoveStyle(IDesignerHost host) {
			XRControlStyle style = styleList.SelectedItem as XRControlStyle;
			if(style == null)
				return null;
			report.StyleSheet.Remove(style);
			host.DestroyComponent(style);
			return null;
		}
	}
}
