/*
 * Ribbon editor of the character comb's cell width: shows the value the selected character combs share and
 * sets the value the user enters.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellWidthItemLogic : EditItemLogic {
		public CcCellWidthItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
		}
		protected override object GetValueFromComponent(object component) {
			XRCharacterComb characterComb = component as XRCharacterComb;
			return characterComb != null ? (object)characterComb.CellWidth : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRCharacterComb && propertyName == "CellWidth";
		}
	}
}
