/*
 * Stand-in for the printing library's handler of a page margin change.
 */
namespace DevExpress.XtraPrinting {
	public delegate void MarginsChangeEventHandler(object sender, MarginsChangeEventArgs e);
}
