/*
 * Stand-in for the data layer's options of a data context: whether lists and parameters show.
 */
namespace DevExpress.Data.Browsing {
	public partial class DataContextOptions {
		public DataContextOptions(bool supportsLists, bool supportsParameters) {
			SupportsLists = supportsLists;
			SupportsParameters = supportsParameters;
		}
		public bool SupportsLists { get; private set; }
		public bool SupportsParameters { get; private set; }
	}
}
