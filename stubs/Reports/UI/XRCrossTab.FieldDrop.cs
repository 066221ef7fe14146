/*
 * Stand-in for the reporting engine's cross tab: the cells it holds, and the field collection of a
 * cell's kind.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		public List<XRCrossTabCell> Cells { get { return Controls.OfType<XRCrossTabCell>().ToList(); } }
		public IList GetFieldCollection(CollectionKind? kind) {
			return kind.HasValue ? (IList)GetFieldCollection(kind.Value) : null;
		}
	}
}
