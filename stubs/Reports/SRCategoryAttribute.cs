/*
 * Stand-in for the reporting engine's localized property category: a readable text built from
 * the string id.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports {
	[AttributeUsage(AttributeTargets.All)]
	public partial class SRCategoryAttribute : CategoryAttribute {
		public SRCategoryAttribute(ReportStringId id) : base(id.GetString()) {
		}
	}
}
