/*
 * Dialog that picks the formatting rules of one or more controls from their report's rule sheet:
 * the rules in use on the right, the other rules of the sheet on the left. OK gives every control
 * the rules in use, in one undoable change; EditValue is the first control's rule collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// The constructor fills both lists from the current rules, the arrow buttons only move items
	/// between them, and nothing touches the controls until OK runs ApplyRules.
	/// </summary>
	public class FormattingRulesEditorForm : Form {
		readonly IServiceProvider provider;
		readonly XRControl[] controls;
		readonly ListBox availableList = new ListBox() { Name = "availableList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		readonly ListBox appliedList = new ListBox() { Name = "appliedList", Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
		public FormattingRulesEditorForm(IServiceProvider provider, XRControl[] controls) {
			this.provider = provider;
			this.controls = controls;
			Text = "Formatting Rules Editor";
			ClientSize = new Size(440, 300);
			StartPosition = FormStartPosition.CenterParent;
			Button addButton = new Button() { Name = "addButton", Text = ">", Width = 40 };
			Button removeButton = new Button() { Name = "removeButton", Text = "<", Width = 40 };
			addButton.Click += (s, e) => MoveSelected(availableList, appliedList);
			removeButton.Click += (s, e) => MoveSelected(appliedList, availableList);
			Button okButton = new Button() { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK };
			Button cancelButton = new Button() { Name = "cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
			okButton.Click += (s, e) => ApplyRules();
			AcceptButton = okButton;
			CancelButton = cancelButton;
			TableLayoutPanel lists = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
			lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			lists.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			lists.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			FlowLayoutPanel moveButtons = new FlowLayoutPanel() { FlowDirection = FlowDirection.TopDown, AutoSize = true };
			moveButtons.Controls.AddRange(new Control[] { addButton, removeButton });
			lists.Controls.Add(availableList, 0, 0);
			lists.Controls.Add(moveButtons, 1, 0);
			lists.Controls.Add(appliedList, 2, 0);
			FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
			Controls.Add(lists);
			Controls.Add(buttons);
			// If the first control is itself a report, it is used; otherwise its RootReport is
			// used. With no controls there is no report, and the available list stays empty.
			XtraReport report = controls.Length > 0 ? controls[0] as XtraReport ?? controls[0].RootReport : null;
			// These are the rules that every control shares, in the first control's order. For
			// example, if control A has {r1, r2} and control B has {r2, r3}, only r2 is listed as
			// applied; r1 and r3 then appear on the left if the sheet holds them.
			FormattingRule[] applied = controls.Length > 0 ? controls[0].FormattingRules.Where(rule => controls.All(control => control.FormattingRules.Contains(rule))).ToArray() : new FormattingRule[0];
			appliedList.Items.AddRange(applied);
			if(report != null)
				availableList.Items.AddRange(report.FormattingRuleSheet.Where(rule => !applied.Contains(rule)).ToArray());
		}
		/// <summary>
		/// This returns the first control's own collection object, which ApplyRules changes in
		/// place, not a copy of the chosen rules.
		/// </summary>
		public object EditValue { get { return controls.Length > 0 ? controls[0].FormattingRules : null; } }
		/// <summary>
		/// This moves only the selected item and selects it in the target list. With nothing
		/// selected, it does nothing.
		/// </summary>
		static void MoveSelected(ListBox from, ListBox to) {
			object rule = from.SelectedItem;
			if(rule == null)
				return;
			from.Items.Remove(rule);
			to.Items.Add(rule);
			to.SelectedItem = rule;
		}
		/// <summary>
		/// Each control's rules are replaced by exactly the items of appliedList, in list order.
		/// This also removes any rules the controls did not share, since those were not in the
		/// list.
		/// </summary>
		void ApplyRules() {
			IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
			IComponentChangeService changeService = provider.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			DesignerTransaction transaction = host != null ? host.CreateTransaction("Formatting rules changed") : null;
			try {
				foreach(XRControl control in controls) {
					// The property descriptor is looked up so that the change notifications below
					// name FormattingRules as the property that changed.
					PropertyDescriptor property = TypeDescriptor.GetProperties(control)["FormattingRules"];
					// The changing and changed notifications wrap the edit of each control, so the
					// designer can record it as an undoable change. Without a change service, the
					// collections are still edited.
					if(changeService != null)
						changeService.OnComponentChanging(control, property);
					control.FormattingRules.Clear();
					foreach(FormattingRule rule in appliedList.Items)
						control.FormattingRules.Add(rule);
					if(changeService != null)
						changeService.OnComponentChanged(control, property, null, null);
				}
				// The transaction is committed only after every control has been edited, so all of
				// them form one undo step.
				if(transaction != null)
					transaction.Commit();
			} catch {
				// An exception cancels the transaction instead of committing it. It is not
				// rethrown, and the button's DialogResult still closes the form with OK.
				if(transaction != null)
					transaction.Cancel();
			}
		}
	}
}
