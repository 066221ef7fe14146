/*
 * Stand-in for the printing library's list of e-mail recipients.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraPrinting {
	public partial class RecipientCollection : Collection<Recipient> {
	}
}
