/*
 * Stand-in for the reporting engine's contract of what lists the columns an expression may use.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.Expressions.Native {
	public interface IExpressionEditorColumnsProvider {
		IEnumerable<string> GetColumns();
	}
}
