/*
 * Drop-down list of the script methods that can handle an event: the new-handler entry first, then
 * each method of the report's scripts that takes a sender and event data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public class MethodPicker : PickerBase {
		static readonly Regex handlerRegex = new Regex(@"\b(\w+)\s*\(\s*object\s+\w+\s*,\s*[\w.]+\s+\w+\s*\)\s*\{");
		internal static IEnumerable<string> GetScriptMethods(string scriptsSource) {
			return handlerRegex.Matches(scriptsSource ?? string.Empty).Cast<Match>().Select(m => m.Groups[1].Value).Distinct();
		}
		protected override void AddNoneString() {
			Items.Add(DesignSR.DataGridNewString);
		}
		protected override string[] GetItemNames() {
			IDesignerHost host = context == null ? null : (IDesignerHost)context.GetService(typeof(IDesignerHost));
			XtraReport report = host == null ? null : host.RootComponent as XtraReport;
			return report == null ? new string[0] : GetScriptMethods(report.ScriptsSource).ToArray();
		}
	}
}
