/*
 * Stand-in for the reporting engine's script permission switch: scripts run unless a program
 * disables them.
 */
namespace DevExpress.XtraReports.Security {
	public static partial class ScriptPermissionManager {
		public static bool ScriptsAreDisabled { get; set; }
	}
}
