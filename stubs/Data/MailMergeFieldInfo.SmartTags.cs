/*
 * Stand-in for the data layer's mail-merge field: the format string written after its name.
 */
namespace DevExpress.Data {
	public partial class MailMergeFieldInfo {
		public string FormatString { get; set; } = string.Empty;
	}
}
