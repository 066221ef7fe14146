/*
 * Stand-in for the reporting engine's owner of the report extensions that supply value editors.
 */
namespace DevExpress.XtraReports.Native {
	public interface IExtensionsProvider {
	}
}
