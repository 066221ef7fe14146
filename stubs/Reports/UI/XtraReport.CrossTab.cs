/*
 * Stand-in for the reporting engine's unused styles of a report: the styles of its style sheet and
 * of its container that no control (nor a cross tab's area) uses.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public IList<XRControlStyle> GetAllUnusedStyles() {
			var controls = AllControls().ToList();
			HashSet<string> usedNames = new HashSet<string>(controls.SelectMany(control => control.AllStyleNames));
			HashSet<XRControlStyle> usedStyles = new HashSet<XRControlStyle>(controls.OfType<XRCrossTab>().SelectMany(crossTab => crossTab.GetAreaStyles()));
			IEnumerable<XRControlStyle> styles = styleSheet.Cast<XRControlStyle>();
			if(Site != null)
				styles = styles.Union(Site.Container.Components.OfType<XRControlStyle>());
			return styles.Where(style => !usedStyles.Contains(style) && !usedNames.Contains(style.Name)).ToList();
		}
	}
}
