/*
 * Stand-in for the data layer's pair of a data source and a member path in it.
 */
namespace DevExpress.Data.Browsing {
	public partial class DataPair {
		public DataPair(object source, string member) {
			Source = source;
			Member = member;
		}
		public object Source { get; }
		public string Member { get; }
	}
}
