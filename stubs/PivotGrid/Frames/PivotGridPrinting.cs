/*
 * Stand-in for the pivot grid designer's printing page: a checked list of the print options, by
 * the option's path; the list is made once the page loads.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid.Frames {
	public partial class PivotGridPrinting : UserControl {
		readonly CheckedListBox optionList = new CheckedListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
		public PivotGridPrinting() {
			Controls.Add(optionList);
		}
		public List<string> OptionItems { get; } = new List<string>();
		public CheckedListBox OptionList { get { return optionList; } }
		protected virtual void CreateOptionItems() {
			OptionItems.AddRange(new[] { "OptionsPrint.PrintHeadersOnEveryPage", "OptionsPrint.PrintColumnHeaders", "OptionsPrint.PrintRowHeaders", "OptionsPrint.PrintDataHeaders",
				"OptionsPrint.PrintFilterHeaders", "OptionsPrint.UsePrintAppearance" });
		}
		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);
			OptionItems.Clear();
			CreateOptionItems();
			optionList.Items.Clear();
			foreach(string item in OptionItems)
				optionList.Items.Add(item);
		}
	}
}
