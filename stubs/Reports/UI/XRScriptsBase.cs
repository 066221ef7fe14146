/*
 * Stand-in for the reporting engine's scripts of a component: the default suffix of a script
 * event's handler is the event's name with its words split apart (OnBeforePrint gives
 * "Before Print").
 */
using System.Text;

namespace DevExpress.XtraReports.UI {
	public partial class XRScriptsBase {
		public string GetDefaultSuffix(string eventName) {
			if(string.IsNullOrEmpty(eventName))
				return string.Empty;
			string name = eventName.StartsWith("On") && eventName.Length > 2 && char.IsUpper(eventName[2]) ? eventName.Substring(2) : eventName;
			StringBuilder text = new StringBuilder();
			for(int i = 0; i < name.Length; i++) {
				if(i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1]))
					text.Append(' ');
				text.Append(name[i]);
			}
			return text.ToString();
		}
	}
}
