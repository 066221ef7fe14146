/*
 * Stand-in for the expression editor's contract of what fills its container.
 */
using DevExpress.Utils.IoC;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public interface IExpressionEditorBootstrapper {
		IntegrityContainer CreateContainer();
	}
}
