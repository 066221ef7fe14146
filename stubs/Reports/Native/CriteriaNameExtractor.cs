/*
 * Stand-in for the reporting engine's extractor of the names an expression uses: its data fields
 * in brackets and its parameters (?name or [Parameters.name]).
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.Native {
	public partial class CriteriaNameExtractor {
		readonly List<string> columnNames = new List<string>();
		readonly List<string> parameterNames = new List<string>();
		public CriteriaNameExtractor(string expression) {
			string text = expression ?? string.Empty;
			foreach(Match match in Regex.Matches(text, @"\[([^\[\]]+)\]")) {
				string name = match.Groups[1].Value;
				if(name.StartsWith("Parameters."))
					parameterNames.Add(name.Substring("Parameters.".Length));
				else
					columnNames.Add(name);
			}
			foreach(Match match in Regex.Matches(Regex.Replace(text, @"\[[^\[\]]*\]|'[^']*'", string.Empty), @"\?(\w+)"))
				parameterNames.Add(match.Groups[1].Value);
		}
		public string[] GetColumnNames() {
			return columnNames.Distinct().ToArray();
		}
		public string[] GetParameterNames() {
			return parameterNames.Distinct().ToArray();
		}
	}
}
