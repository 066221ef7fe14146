/*
 * Stand-in for the reporting engine's cross tab as a data container, with the styles its cells and
 * areas use.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab : XRControl, IDataContainer {
		readonly List<XRControlStyle> allStyles = new List<XRControlStyle>();
		public List<XRControlStyle> AllStyles {
			get {
				allStyles.AddRange(GetAreaStyles().Where(x => !allStyles.Contains(x)).ToList());
				return allStyles;
			}
		}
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
