/*
 * Stand-in for the reporting engine's cross tab as a data container, with the styles its cells use.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab : XRControl, IDataContainer {
		public List<XRControlStyle> AllStyles { get; } = new List<XRControlStyle>();
		public object DataAdapter { get; set; }
		public object GetSerializableDataSource() {
			return DataSource;
		}
		public object GetEffectiveDataSource() {
			return DataSource;
		}
		public string GetEffectiveDataMember() {
			return DataMember;
		}
	}
}
