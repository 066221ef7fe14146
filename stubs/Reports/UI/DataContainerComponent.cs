/*
 * Stand-in for the reporting engine's base of components bound to a data source and a member of it
 * (a calculated field, for one), whose data fields are shown by name.
 */
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	public abstract partial class DataContainerComponent : Component, IDataContainerBase2, IDisplayNamePropertyContainer {
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public virtual object GetEffectiveDataSource() {
			return DataSource;
		}
		public virtual string GetEffectiveDataMember() {
			return DataMember;
		}
		bool IDisplayNamePropertyContainer.UseDisplayNames { get { return false; } }
	}
}
