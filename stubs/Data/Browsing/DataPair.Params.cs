/*
 * Stand-in for the data layer's pair of a data source and a data member.
 */
namespace DevExpress.Data.Browsing {
	public partial class DataPair {
		public DataPair(object source, string member) {
			Source = source;
			Member = member;
		}
		public object Source { get; private set; }
		public string Member { get; private set; }
	}
}
