/*
 * The report wizard's localizer. GetString asks the active localizer, by default the one reading
 * the wizard's resources; this one, their fallback, builds a readable text from the id.
 */
using System.Text.RegularExpressions;
using DevExpress.Utils.Localization;

namespace DevExpress.XtraReports.Wizards.Localization {
	public class ReportDesignerLocalizer : XtraLocalizer<ReportBoxDesignerStringId> {
		static XtraLocalizer<ReportBoxDesignerStringId> active;
		public static XtraLocalizer<ReportBoxDesignerStringId> Active {
			get { return active ?? (active = new ReportDesignerResLocalizer()); }
			set { active = value; }
		}
		public static string GetString(ReportBoxDesignerStringId id) {
			return Active.GetLocalizedString(id);
		}
		public override string GetLocalizedString(ReportBoxDesignerStringId id) {
			return Regex.Replace(id.ToString().Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
		}
	}
}
