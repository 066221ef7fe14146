/*
 * Stand-in for the reporting engine's cross-tab cell: its kind, the fields it shows and whether it
 * shows any.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class XRCrossTabCell {
		[Browsable(false)]
		public CellKind Kind { get; set; }
		[Browsable(false)]
		public IEnumerable<CrossTabFieldBase> Fields { get { return Field != null ? new[] { Field } : new CrossTabFieldBase[0]; } }
		public bool IsEmpty() {
			return Field == null;
		}
		public CrossTabFieldBase GetPrimaryField() {
			return Fields.FirstOrDefault();
		}
	}
}
