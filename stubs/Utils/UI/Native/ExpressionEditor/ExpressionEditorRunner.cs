/*
 * Stand-in for the expression editor's runner: fills a container through the bootstrapper, joins
 * the editor control to its context (changed by the customization service when there is one) and
 * the documentation pane to its controller, shows the editor view on the given expression and
 * returns the accepted expression, or the given one when the user cancels.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils.IoC;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public partial class ExpressionEditorRunner {
		readonly IExpressionEditorBootstrapper bootstrapper;
		public ExpressionEditorRunner(IExpressionEditorBootstrapper bootstrapper) {
			this.bootstrapper = bootstrapper;
		}
		public string Run(string expression) {
			using(IntegrityContainer container = bootstrapper.CreateContainer())
				return RunCore(container, expression);
		}
		protected virtual string RunCore(IntegrityContainer container, string expressionString) {
			IExpressionEditorView view = container.Resolve<IExpressionEditorView>();
			var context = container.GetService<ExpressionEditorContext>();
			container.GetService<IExpressionEditorCustomizationService>()?.CustomizeContext(context);
			container.GetService<ExpressionEditorControl>()?.Initialize(context);
			container.GetService<IExpressionDocumentationControlController>()?.Initialize();
			view.Expression = expressionString;
			view.Start();
			return view.Accepted ? view.Expression : expressionString;
		}
	}
}
