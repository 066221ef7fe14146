/*
 * Stand-in for the reporting engine's languages of report scripts.
 */
namespace DevExpress.XtraReports {
	public enum ScriptLanguage {
		CSharp,
		VisualBasic,
		JScript
	}
}
