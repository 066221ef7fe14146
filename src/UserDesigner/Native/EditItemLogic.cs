/*
 * Logic of a ribbon item with an editor: the editor shows the value the selected components agree
 * on (empty otherwise), and a value the user enters runs the item's command with it.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public abstract class EditItemLogic : CommandBarItemLogicBase {
		bool settingValue;
		protected EditItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
			barEditItem.EditValueChanged += OnEditValueChanged;
		}
		protected CommandBarEditItem BarEditItem { get { return (CommandBarEditItem)BarItem; } }
		protected override ReportCommand Command { get { return BarEditItem.Command; } }
		protected override bool UseSelectionChangedLogic { get { return true; } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		protected override void SetBarItemValue(object value) {
			settingValue = true;
			try {
				BarEditItem.EditValue = value;
			} finally {
				settingValue = false;
			}
		}
		protected void SetChoices(IEnumerable<object> choices) {
			RepositoryItemComboBox edit = new RepositoryItemComboBox();
			edit.Items.AddRange(choices);
			BarEditItem.Edit = edit;
		}
		protected override void ResetBarItemValue() {
			SetBarItemValue(null);
		}
		void OnEditValueChanged(object sender, EventArgs e) {
			if(!settingValue)
				ExecCommand(BarEditItem.EditValue);
		}
		public override void Dispose() {
			BarEditItem.EditValueChanged -= OnEditValueChanged;
			base.Dispose();
		}
	}
}
