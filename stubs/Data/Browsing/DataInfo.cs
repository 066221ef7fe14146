/*
 * Stand-in for the data layer's description of a field dragged from the field list: the data
 * source, the member path within it and the name shown for it.
 */
namespace DevExpress.Data.Browsing {
	public partial class DataInfo : DataPair {
		public DataInfo(object source, string member, string displayName) : base(source, member) {
			DisplayName = displayName;
		}
		public string DisplayName { get; }
	}
}
