/*
 * Stand-in for the reporting engine's analyzer of a summary expression: whether an expression is
 * one summary function call, which function, and its weight operand for a weighted average; the
 * names of the summary functions.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.XtraReports.Native {
	public partial class SummaryExpressionAnalyzer {
		public static string[] GetFuncNames() {
			return Enum.GetNames(typeof(ExpressionSummaryFunc)).Select(name => "sum" + name).ToArray();
		}
		public ExpressionSummaryFunc Func { get; private set; }
		public string FirstOperand { get; private set; }
		public string SecondOperand { get; private set; }
		public bool Analize(string expression) {
			Match match = Regex.Match(expression ?? string.Empty, @"^\s*sum(\w+)\((.*)\)\s*$", RegexOptions.IgnoreCase);
			ExpressionSummaryFunc func;
			if(!match.Success || !Enum.TryParse(match.Groups[1].Value, true, out func))
				return false;
			Func = func;
			string operands = match.Groups[2].Value;
			int depth = 0;
			for(int i = 0; i < operands.Length; i++) {
				char c = operands[i];
				if(c == '(' || c == '[')
					depth++;
				else if(c == ')' || c == ']')
					depth--;
				else if(c == ',' && depth == 0) {
					FirstOperand = operands.Substring(0, i).Trim();
					SecondOperand = operands.Substring(i + 1).Trim();
					return true;
				}
			}
			FirstOperand = operands.Trim();
			SecondOperand = null;
			return true;
		}
	}
}
