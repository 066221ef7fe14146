/*
 * Stand-in for the data layer's runner context that shows a message under a caption of its own.
 */
namespace DevExpress.DataAccess.UI.Wizard {
	public partial interface IUIRunnerContext {
		void ShowMessage(string message, string caption);
	}
}
