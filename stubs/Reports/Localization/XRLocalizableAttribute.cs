/*
 * Stand-in for the reporting engine's attribute marking a property as localizable.
 */
using System;

namespace DevExpress.XtraReports.Localization {
	[AttributeUsage(AttributeTargets.Property)]
	public partial class XRLocalizableAttribute : Attribute {
		public XRLocalizableAttribute(bool isLocalizable) {
			IsLocalizable = isLocalizable;
		}
		public bool IsLocalizable { get; private set; }
	}
}
