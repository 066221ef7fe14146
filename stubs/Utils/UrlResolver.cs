/*
 * Stand-in for the UI-control suite's resolver of the addresses that a data source reads from.
 */
namespace DevExpress.Utils {
	public partial class UrlResolver {
		public static readonly UrlResolver Instance = new UrlResolver();
	}
}
