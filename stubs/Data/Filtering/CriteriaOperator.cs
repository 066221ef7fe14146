/*
 * Stand-in for the data layer's criteria expression: TryParse reads a property reference
 * ([Name]), a number or 'text' constant, or a function call with such operands, and gives null for
 * any other text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.Data.Filtering {
	public abstract partial class CriteriaOperator {
		/// <summary>
		/// This stub reads one operand and gives null for any text with an operator, such as
		/// [Price] &gt; 10; the library's TryParse reads the whole criteria language, operators
		/// included, and maps known functions like Upper to their own FunctionOperatorType instead
		/// of Custom.
		/// </summary>
		public static CriteriaOperator TryParse(string criteria) {
			if(criteria == null)
				return null;
			Parser parser = new Parser(criteria);
			CriteriaOperator result = parser.ReadOperand();
			return result != null && parser.AtEnd ? result : null;
		}
		class Parser {
			readonly string text;
			int position;
			public Parser(string text) {
				this.text = text;
			}
			public bool AtEnd {
				get {
					SkipSpaces();
					return position == text.Length;
				}
			}
			void SkipSpaces() {
				while(position < text.Length && char.IsWhiteSpace(text[position]))
					position++;
			}
			bool Take(char c) {
				SkipSpaces();
				if(position < text.Length && text[position] == c) {
					position++;
					return true;
				}
				return false;
			}
			public CriteriaOperator ReadOperand() {
				SkipSpaces();
				if(position == text.Length)
					return null;
				char c = text[position];
				if(c == '[') {
					int end = text.IndexOf(']', position);
					if(end < 0)
						return null;
					string name = text.Substring(position + 1, end - position - 1);
					position = end + 1;
					return new OperandProperty(name);
				}
				if(c == '\'') {
					int end = text.IndexOf('\'', position + 1);
					if(end < 0)
						return null;
					string value = text.Substring(position + 1, end - position - 1);
					position = end + 1;
					return new ConstantValue(value);
				}
				int start = position;
				if(char.IsDigit(c) || c == '-') {
					position++;
					while(position < text.Length && (char.IsDigit(text[position]) || text[position] == '.'))
						position++;
					decimal number;
					if(!decimal.TryParse(text.Substring(start, position - start), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
						return null;
					return new ConstantValue(number);
				}
				while(position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_'))
					position++;
				if(position == start || !Take('('))
					return null;
				List<CriteriaOperator> operands = new List<CriteriaOperator>() { new ConstantValue(text.Substring(start, position - start - 1).Trim()) };
				if(Take(')'))
					return new FunctionOperator(FunctionOperatorType.Custom, operands);
				do {
					CriteriaOperator operand = ReadOperand();
					if(operand == null)
						return null;
					operands.Add(operand);
				} while(Take(','));
				return Take(')') ? new FunctionOperator(FunctionOperatorType.Custom, operands) : null;
			}
		}
	}
}
