/*
 * Base of the report explorer's tree controllers: the order in which the explorer lists a report's
 * components, bands in the order they print and other controls by their names in natural order.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	abstract class ReportExplorerControllerBase {
		public class ComponentComparer : IComparer<XRControl> {
			readonly NaturalStringComparer nameComparer = new NaturalStringComparer();
			public int Compare(XRControl x, XRControl y) {
				if(x is Band && y is Band)
					return ((Band)x).GetWeightingFactor().CompareTo(((Band)y).GetWeightingFactor());
				return nameComparer.Compare(x.Name, y.Name);
			}
		}
	}
}
