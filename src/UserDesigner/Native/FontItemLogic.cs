/*
 * Ribbon editors of the font name and size: list the installed font families or the common sizes,
 * show the value the selected controls share and set the one the user picks.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class FontItemLogic : EditItemLogic {
		static readonly float[] sizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
		public FontItemLogic(CommandBarEditItem barEditItem) : base(barEditItem) {
		}
		public override void Init() {
			SetChoices(Command == ReportCommand.FontName ? FontFamily.Families.Select(family => family.Name).Cast<object>() : sizes.Cast<object>());
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			if(control == null)
				return null;
			return Command == ReportCommand.FontName ? (object)control.Font.Name : control.Font.Size;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRControl && propertyName == "Font";
		}
	}
}
