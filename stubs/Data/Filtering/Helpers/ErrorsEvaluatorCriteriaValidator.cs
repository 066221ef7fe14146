/*
 * Stand-in for the data layer's expression validator: brackets, parentheses and quotes must be
 * balanced.
 */
namespace DevExpress.Data.Filtering.Helpers {
	public partial class ErrorsEvaluatorCriteriaValidator {
		/// <summary>
		/// Only balances brackets and quotes; the library's validator parses the whole expression.
		/// </summary>
		public virtual string Validate(string expression) {
			int brackets = 0, parentheses = 0;
			bool quoted = false;
			foreach(char c in expression ?? string.Empty) {
				if(c == '\'')
					quoted = !quoted;
				if(quoted)
					continue;
				if(c == '[') brackets++;
				if(c == ']') brackets--;
				if(c == '(') parentheses++;
				if(c == ')') parentheses--;
				if(brackets < 0 || parentheses < 0)
					return "Unexpected closing " + c;
			}
			if(quoted)
				return "Unclosed quote";
			if(brackets != 0 || parentheses != 0)
				return "Unbalanced brackets";
			return null;
		}
	}
}
