/*
 * Stand-in for the reporting engine's report: a component holding its bands and its translations.
 * Its root designer is the project's ReportDesigner, named the way the engine names it, so a
 * designer host that loads a report creates it; its translations are edited by the project's
 * localization editor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.ReportDesigner, Designer", typeof(IRootDesigner))]
	public partial class XtraReport : XtraReportBase {
		const string DefaultCulture = "Default";
		readonly LocalizationItemCollection localizationItems = new LocalizationItemCollection();
		string appliedCulture = DefaultCulture;
		public float PageWidth { get; set; } = 850;
		[Browsable(false)]
		[Editor("DevExpress.XtraReports.Design.LocalizationEditor, Designer", typeof(System.Drawing.Design.UITypeEditor))]
		public LocalizationItemCollection LocalizationItems { get { return localizationItems; } }
		public bool IsLocalized() {
			return appliedCulture != DefaultCulture;
		}
		public void SaveLocalization(string culture, bool includeUnchanged) {
			if(string.IsNullOrEmpty(culture))
				return;
			foreach(XRControl control in AllControls()) {
				LocalizationItem defaultItem = localizationItems.Find(control, DefaultCulture);
				LocalizationItem item = localizationItems.Find(control, culture);
				if(culture != DefaultCulture && !includeUnchanged && defaultItem != null && defaultItem.Value == control.Text) {
					if(item != null)
						localizationItems.Remove(item);
					continue;
				}
				if(item == null)
					localizationItems.Add(item = new LocalizationItem(control, culture, "Text", null));
				item.Value = control.Text;
			}
		}
		public void ApplyLocalization(string culture) {
			foreach(XRControl control in AllControls()) {
				LocalizationItem item = localizationItems.Find(control, culture) ?? localizationItems.Find(control, DefaultCulture);
				if(item != null)
					control.Text = item.Value;
			}
			appliedCulture = string.IsNullOrEmpty(culture) ? DefaultCulture : culture;
		}
		IEnumerable<XRControl> AllControls() {
			foreach(Band band in Bands)
				foreach(XRControl control in EnumControls(band))
					yield return control;
		}
		static IEnumerable<XRControl> EnumControls(XRControl parent) {
			foreach(XRControl control in parent.Controls) {
				yield return control;
				foreach(XRControl child in EnumControls(control))
					yield return child;
			}
		}
	}
}
