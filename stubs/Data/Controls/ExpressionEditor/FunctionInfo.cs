/*
 * Stand-in for a function the expression editor offers: inserted as its name with an opening
 * parenthesis.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class FunctionInfo : ItemInfoBase {
		public FunctionInfo(string name, string category, string description) : base(name, category, description) {
		}
		public override string InsertText { get { return Name + "("; } }
	}
}
