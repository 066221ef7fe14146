/*
 * Ribbon editor of the character comb's vertical cell spacing: shows the value the selected character combs share and
 * sets the value the user enters.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class CcCellVertSpacingItemLogic : EditItemLogic {
		public CcCellVertSpacingItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
		}
		protected override object GetValueFromComponent(object component) {
			XRCharacterComb characterComb = component as XRCharacterComb;
			return characterComb != null ? (object)characterComb.CellVerticalSpacing : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRCharacterComb && propertyName == "CellVerticalSpacing";
		}
	}
}
