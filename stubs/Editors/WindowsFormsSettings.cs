/*
 * Stand-in for the editors library's application-wide settings.
 */
namespace DevExpress.XtraEditors {
	public static partial class WindowsFormsSettings {
		public static bool UseAdvancedFilterEditorControl { get; set; }
		public static bool GetUseAdvancedFilterEditorControl() {
			return UseAdvancedFilterEditorControl;
		}
	}
}
