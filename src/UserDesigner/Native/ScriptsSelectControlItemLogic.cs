/*
 * Ribbon editor of the component whose scripts are edited: shows the selected component and sends
 * the component the user picks.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ScriptsSelectControlItemLogic : EditItemLogic {
		public ScriptsSelectControlItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
		}
		protected override object GetValueFromComponent(object component) {
			IComponent selected = component as IComponent;
			return selected != null ? new ComponentComboBoxItem(selected) : null;
		}
	}
}
