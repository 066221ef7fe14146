/*
 * Stand-in for the printing library's e-mail recipient: a name and an address.
 */
namespace DevExpress.XtraPrinting {
	public partial class Recipient {
		public string ContactName { get; set; } = string.Empty;
		public string Address { get; set; } = string.Empty;
	}
}
