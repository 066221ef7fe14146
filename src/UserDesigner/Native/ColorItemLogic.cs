/*
 * Ribbon editors of the fore and back colour: list the named colours, show the colour the selected
 * controls share and set the one the user picks.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ColorItemLogic : EditItemLogic {
		public ColorItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
			SetChoices(Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>().Select(Color.FromKnownColor).Where(color => !color.IsSystemColor).Cast<object>());
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			if(control == null)
				return null;
			return Command == ReportCommand.ForeColor ? control.ForeColor : control.BackColor;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRControl && propertyName == Command.ToString();
		}
	}
}
