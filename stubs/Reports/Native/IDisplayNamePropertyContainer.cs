/*
 * Stand-in for the reporting engine's contract of an object whose data fields are shown by their
 * display names.
 */
namespace DevExpress.XtraReports.Native {
	public interface IDisplayNamePropertyContainer {
		bool UseDisplayNames { get; }
	}
}
