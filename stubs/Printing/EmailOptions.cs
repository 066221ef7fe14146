/*
 * Stand-in for the printing library's e-mail options: the recipients a report is sent to besides
 * the main one, edited in the designer by the project's additional recipients editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraPrinting {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class EmailOptions {
		readonly RecipientCollection additionalRecipients = new RecipientCollection();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("DevExpress.XtraReports.Design.AdditionalRecipientsCollectionEditor, Designer", typeof(UITypeEditor))]
		public RecipientCollection AdditionalRecipients { get { return additionalRecipients; } }
	}
}
