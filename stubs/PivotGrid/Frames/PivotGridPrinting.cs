/*
 * Stand-in for the pivot grid designer's printing page: a checked list of the print options, by
 * the option's path; the list is made once the page loads, each checked as the pivot grid's option
 * is set, and checking one sets the option on the pivot grid, announced as a change of the pivot
 * grid's options in one transaction when the pivot grid is sited in a designer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid.Frames {
	public partial class PivotGridPrinting : UserControl {
		readonly CheckedListBox optionList = new CheckedListBox() { Dock = DockStyle.Fill, IntegralHeight = false };
		public PivotGridPrinting() {
			Controls.Add(optionList);
			optionList.ItemCheck += (sender, e) => {
				object owner;
				string path = (string)optionList.Items[e.Index];
				PropertyDescriptor option = FindOption(path, out owner);
				ISite site = (PivotGrid as IComponent)?.Site;
				IComponentChangeService changeService = site?.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				MemberDescriptor member = site != null ? TypeDescriptor.GetProperties(PivotGrid)[path.Split('.')[0]] : null;
				using(DesignerTransaction transaction = (site?.GetService(typeof(IDesignerHost)) as IDesignerHost)?.CreateTransaction("Change " + path)) {
					changeService?.OnComponentChanging(PivotGrid, member);
					option?.SetValue(owner, e.NewValue == CheckState.Checked);
					changeService?.OnComponentChanged(PivotGrid, member, null, null);
					transaction?.Commit();
				}
			};
		}
		public object PivotGrid { get; set; }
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
			foreach(string item in OptionItems) {
				object owner;
				PropertyDescriptor option = FindOption(item, out owner);
				optionList.Items.Add(item, option != null && (bool)option.GetValue(owner));
			}
		}
		PropertyDescriptor FindOption(string path, out object owner) {
			string[] parts = path.Split('.');
			owner = PivotGrid != null ? TypeDescriptor.GetProperties(PivotGrid)[parts[0]]?.GetValue(PivotGrid) : null;
			return owner != null ? TypeDescriptor.GetProperties(owner)[parts[1]] : null;
		}
	}
}
