/*
 * Ribbon editor of the border dash style: lists the dash styles, shows the one the selected controls
 * share and sets the one the user picks.
 */
using System;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class BorderDashStyleItemLogic : EditItemLogic {
		public BorderDashStyleItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
			SetChoices(Enum.GetValues(typeof(BorderDashStyle)).Cast<object>());
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			return control != null ? (object)control.BorderDashStyle : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRControl && propertyName == "BorderDashStyle";
		}
	}
}
