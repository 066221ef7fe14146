/*
 * Stand-in for the UI suite's ways a picture editor zooms its image.
 */
namespace DevExpress.XtraEditors.Repository {
	public enum ZoomingOperationMode {
		Default,
		MouseWheel,
		ControlMouseWheel
	}
}
