/*
 * Stand-in for the reporting engine's check that a condition yields a Boolean: a comparison or a
 * logical operator at its top level, True or False, a Boolean field, calculated field or parameter,
 * a function that returns a Boolean, or an Iif whose results both do.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public partial class ConditionBooleanTypeValidator {
		static readonly string[] booleanFunctions = { "IsNull", "IsNullOrEmpty", "StartsWith", "EndsWith", "Contains", "IsSameDay", "IsToday", "IsThisWeek", "IsThisMonth", "IsThisYear" };
		static readonly string[] logicalWords = { "and", "or", "not", "like", "between", "in", "is" };
		readonly object dataSource;
		readonly string dataMember;
		readonly IEnumerable<CalculatedField> calculatedFields;
		readonly IEnumerable<Parameter> parameters;
		public ConditionBooleanTypeValidator(object dataSource, string dataMember, IEnumerable<CalculatedField> calculatedFields, IEnumerable<Parameter> parameters) {
			this.dataSource = dataSource;
			this.dataMember = dataMember;
			this.calculatedFields = calculatedFields ?? Enumerable.Empty<CalculatedField>();
			this.parameters = parameters ?? Enumerable.Empty<Parameter>();
		}
		public bool ValidateCondition(string expression) {
			return IsBoolean(expression, 0);
		}
		bool IsBoolean(string expression, int depth) {
			string text = StripParentheses((expression ?? string.Empty).Trim());
			if(text.Length == 0 || depth > 10)
				return false;
			List<string> parts = SplitTopLevel(text);
			foreach(string part in parts) {
				if(part == "=" || part == "<>" || part == "!=" || part == "<" || part == ">" || part == "<=" || part == ">=" || part == "==" || part == "!")
					return true;
				if(logicalWords.Contains(part.ToLowerInvariant()))
					return true;
			}
			if(parts.Count == 1 && (string.Equals(text, "True", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "False", StringComparison.OrdinalIgnoreCase)))
				return true;
			if(parts.Count == 1 && text.StartsWith("[") && text.EndsWith("]"))
				return IsBooleanName(text.Substring(1, text.Length - 2), depth);
			if(parts.Count == 1 && text.StartsWith("?"))
				return IsBooleanName(text, depth);
			int open = text.IndexOf('(');
			if(parts.Count == 2 && open > 0 && text.EndsWith(")")) {
				string name = text.Substring(0, open).Trim();
				if(booleanFunctions.Contains(name, StringComparer.OrdinalIgnoreCase))
					return true;
				if(string.Equals(name, "Iif", StringComparison.OrdinalIgnoreCase)) {
					List<string> args = SplitArguments(text.Substring(open + 1, text.Length - open - 2));
					return args.Count >= 3 && Enumerable.Range(0, args.Count).Where(i => i % 2 == 1 || i == args.Count - 1).All(i => IsBoolean(args[i], depth + 1));
				}
			}
			return false;
		}
		bool IsBooleanName(string name, int depth) {
			if(name.StartsWith("?") || name.StartsWith("Parameters.")) {
				string parameterName = name.StartsWith("?") ? name.Substring(1) : name.Substring("Parameters.".Length);
				Parameter parameter = parameters.FirstOrDefault(p => p.Name == parameterName);
				return parameter != null && parameter.Type == typeof(bool);
			}
			CalculatedField field = calculatedFields.FirstOrDefault(f => f.Name == name);
			if(field != null)
				return IsBoolean(field.Expression, depth + 1);
			if(dataSource == null)
				return false;
			PropertyDescriptor property = DataContext.GetListItemProperties(dataSource, dataMember).Find(name, false);
			return property != null && (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?));
		}
		static string StripParentheses(string text) {
			while(text.StartsWith("(") && text.EndsWith(")") && SplitTopLevel(text).Count == 1)
				text = text.Substring(1, text.Length - 2).Trim();
			return text;
		}
		static List<string> SplitTopLevel(string text) {
			var parts = new List<string>();
			int i = 0;
			while(i < text.Length) {
				char c = text[i];
				if(char.IsWhiteSpace(c)) {
					i++;
					continue;
				}
				int start = i;
				if(c == '\'' || c == '[' || c == '(') {
					i = SkipGroup(text, i);
				} else if("=<>!".IndexOf(c) >= 0) {
					i++;
					if(i < text.Length && "=>".IndexOf(text[i]) >= 0)
						i++;
				} else if(char.IsLetterOrDigit(c) || c == '?' || c == '_' || c == '.') {
					while(i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '?' || text[i] == '_' || text[i] == '.'))
						i++;
				} else
					i++;
				parts.Add(text.Substring(start, i - start));
			}
			return parts;
		}
		static int SkipGroup(string text, int i) {
			char open = text[i];
			if(open == '\'') {
				int end = text.IndexOf('\'', i + 1);
				return end < 0 ? text.Length : end + 1;
			}
			char close = open == '(' ? ')' : ']';
			int depth = 0;
			for(; i < text.Length; i++) {
				char c = text[i];
				if(c == '\'') {
					int end = text.IndexOf('\'', i + 1);
					i = end < 0 ? text.Length - 1 : end;
				} else if(c == open)
					depth++;
				else if(c == close && --depth == 0)
					return i + 1;
			}
			return text.Length;
		}
		static List<string> SplitArguments(string text) {
			var args = new List<string>();
			int depth = 0, start = 0;
			bool quoted = false;
			for(int i = 0; i < text.Length; i++) {
				char c = text[i];
				if(c == '\'')
					quoted = !quoted;
				if(quoted)
					continue;
				if(c == '(' || c == '[')
					depth++;
				if(c == ')' || c == ']')
					depth--;
				if(c == ',' && depth == 0) {
					args.Add(text.Substring(start, i - start));
					start = i + 1;
				}
			}
			args.Add(text.Substring(start));
			return args;
		}
	}
}
