/*
 * Stand-in for the reporting engine's converter of a label summary: it lists the summary's
 * properties and shows the summary as a line of its range, function and format string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.UI {
	public partial class XRSummaryConverter : ExpandableObjectConverter {
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			return GetPropertiesCore(attributes).Sort(new string[] { "Running", "Func" });
		}
		protected PropertyDescriptorCollection GetPropertiesCore(Attribute[] attributes) {
			return TypeDescriptor.GetProperties(typeof(XRSummary), attributes);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			XRSummary summary = value as XRSummary;
			if(destinationType == typeof(string) && summary != null) {
				bool hasRunning = summary.Running != SummaryRunning.None;
				bool hasFormatString = !string.IsNullOrEmpty(summary.FormatString);
				return string.Format(culture, GetDisplayFormat(hasRunning, hasFormatString), summary.Running, summary.Func, summary.FormatString);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		protected virtual string GetDisplayFormat(bool hasRunning, bool hasFormatString) {
			if(!hasRunning)
				return "{0}";
			return hasFormatString ? "{0}, {1}, {2}" : "{0}, {1}";
		}
	}
}
