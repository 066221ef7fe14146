/*
 * Stand-in for the data layer's design-time binding: a data source and a member path in it.
 */
namespace DevExpress.Data.Browsing.Design {
	public partial class DesignBinding {
		public DesignBinding() {
		}
		public DesignBinding(object dataSource, string dataMember) {
			DataSource = dataSource;
			DataMember = dataMember;
		}
		public object DataSource { get; }
		public string DataMember { get; }
	}
}
