/*
 * Stand-in for the printing library's export options: the options of sending a report by e-mail.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting {
	public partial class ExportOptions {
		readonly EmailOptions email = new EmailOptions();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EmailOptions Email { get { return email; } }
	}
}
