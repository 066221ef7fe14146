/*
 * Stand-in for the data layer's list of the mail-merge fields of a text.
 */
using System.Collections.ObjectModel;

namespace DevExpress.Data {
	public partial class MailMergeFieldInfoCollection : Collection<MailMergeFieldInfo> {
	}
}
