/*
 * Dialog that edits a report's formatting rule sheet: the rules listed by name, the grid of the
 * selected one, and buttons that add a new rule to the designer and the sheet or remove the
 * selected one from both. Each change is made at once as one undoable change of the sheet.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class FormattingRuleSheetEditorForm : Form {
		readonly XtraReport report;
		readonly IServiceProvider provider;
		readonly ListBox ruleList = new ListBox() { Name = "ruleList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "propertyGrid", Dock = DockStyle.Fill, ToolbarVisible = false };
		public FormattingRuleSheetEditorForm(XtraReport report, IServiceProvider provider) {
			this.report = report;
			this.provider = provider;
			Text = "Formatting Rule Sheet Editor";
			ClientSize = new Size(520, 340);
			StartPosition = FormStartPosition.CenterParent;
			Button addButton = new Button() { Name = "addButton", Text = "Add" };
			Button removeButton = new Button() { Name = "removeButton", Text = "Remove" };
			Button closeButton = new Button() { Name = "closeButton", Text = "Close", DialogResult = DialogResult.OK };
			addButton.Click += (s, e) => ChangeSheet(AddRule);
			removeButton.Click += (s, e) => ChangeSheet(RemoveRule);
			CancelButton = closeButton;
			SplitContainer split = new SplitContainer() { Dock = DockStyle.Fill };
			FlowLayoutPanel listButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36 };
			listButtons.Controls.AddRange(new Control[] { addButton, removeButton });
			split.Panel1.Controls.Add(ruleList);
			split.Panel1.Controls.Add(listButtons);
			split.Panel2.Controls.Add(propertyGrid);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(closeButton);
			Controls.Add(split);
			Controls.Add(buttons);
			ruleList.SelectedIndexChanged += (s, e) => propertyGrid.SelectedObject = ruleList.SelectedItem;
			propertyGrid.PropertyValueChanged += (s, e) => RefreshRules(ruleList.SelectedItem);
			RefreshRules(null);
		}
		void RefreshRules(object selected) {
			ruleList.BeginUpdate();
			ruleList.Items.Clear();
			foreach(FormattingRule rule in report.FormattingRuleSheet)
				ruleList.Items.Add(rule);
			ruleList.EndUpdate();
			ruleList.SelectedItem = selected;
			if(ruleList.SelectedIndex < 0 && ruleList.Items.Count > 0)
				ruleList.SelectedIndex = ruleList.Items.Count - 1;
		}
		void ChangeSheet(Func<IDesignerHost, object> change) {
			IDesignerHost host = (IDesignerHost)provider.GetService(typeof(IDesignerHost));
			IComponentChangeService changeService = (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
			PropertyDescriptor property = TypeDescriptor.GetProperties(report)["FormattingRuleSheet"];
			DesignerTransaction transaction = host.CreateTransaction("Formatting rule sheet changed");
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
			RefreshRules(selected);
		}
		object AddRule(IDesignerHost host) {
			FormattingRule rule = (FormattingRule)host.CreateComponent(typeof(FormattingRule));
			report.FormattingRuleSheet.Add(rule);
			return rule;
		}
		object RemoveRule(IDesignerHost host) {
			FormattingRule rule = ruleList.SelectedItem as FormattingRule;
			if(rule == null)
				return null;
			report.FormattingRuleSheet.Remove(rule);
			host.DestroyComponent(rule);
			return null;
		}
	}
}
