/*
 * Stand-in for the reporting engine's ids of its localized strings.
 */
namespace DevExpress.XtraReports.Localization {
	public enum ReportStringId {
		UD_CollapseBandCaption,
		UD_CollapseBandDlgMessage,
		UD_CollapseBandsDlgMessage,
		UD_LocalizedReportEditingMessage,
		UD_MsgBoxTitle
	}
}
