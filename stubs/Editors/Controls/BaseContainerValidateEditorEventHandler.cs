/*
 * Stand-in for the UI suite's in-place editor validation handler.
 */
namespace DevExpress.XtraEditors.Controls {
	public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
