/*
 * Stand-in for the expression editor's contract of a part that registers its view types.
 */
using DevExpress.Utils.IoC;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public interface IExpressionEditorViewBootstrapper {
		void Register(IntegrityContainer container);
	}
}
