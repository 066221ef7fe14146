/*
 * Stand-in for the printing library's resource finder type.
 */
namespace DevExpress.Printing {
	public partial class ResFinder {
	}
}
