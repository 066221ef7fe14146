/*
 * Stand-in for the expression editor's context factory: a context with the common functions.
 */
using DevExpress.Data.Controls.ExpressionEditor;

namespace DevExpress.DataAccess.Native.ExpressionEditor {
	public partial class ExpressionEditorContextFactoryBase {
		readonly ICriteriaOperatorValidatorProvider validatorProvider;
		readonly ExpressionEditorSettingsBase settings;
		readonly IExpressionEditorColorProvider colorProvider;
		public ExpressionEditorContextFactoryBase(ICriteriaOperatorValidatorProvider criteriaOperatorValidatorProvider, ExpressionEditorSettingsBase settings, IExpressionEditorColorProvider colorProvider) {
			validatorProvider = criteriaOperatorValidatorProvider;
			this.settings = settings;
			this.colorProvider = colorProvider;
		}
		protected ExpressionEditorSettingsBase Settings { get { return settings; } }
		public virtual ExpressionEditorContext Create() {
			var context = new ExpressionEditorContext(validatorProvider, colorProvider);
			context.Categories.Add("Functions");
			context.Categories.Add("Operators");
			// Only these twelve functions and eleven operators are offered, while the library's
			// expression editor lists many more functions.
			foreach(string name in new[] { "Iif", "IsNull", "Concat", "Len", "Upper", "Lower", "Trim", "Today", "Now", "AddDays", "Abs", "Round" })
				context.Functions.Add(new FunctionInfo(name, "Functions", name + "()"));
			foreach(string op in new[] { "+", "-", "*", "/", "=", "<>", "<", ">", "And", "Or", "Not" })
				context.Items.Add(new ItemInfoBase(op, "Operators", op));
			return context;
		}
	}
}
