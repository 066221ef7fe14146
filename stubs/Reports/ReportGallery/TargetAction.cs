/*
 * Stand-in for the reporting engine's ways a band template is applied: inserted as a new band or
 * replacing the layout of a band of its kind.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public enum TargetAction {
		InsertBand,
		ReplaceBand
	}
}
