/*
 * Stand-in for the reporting engine's converter of a summary: its settings as sub-properties and
 * a short text of the range, function and format.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public partial class XRSummaryConverter : ExpandableObjectConverter {
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			return GetPropertiesCore(attributes);
		}
		protected PropertyDescriptorCollection GetPropertiesCore(Attribute[] attributes) {
			return TypeDescriptor.GetProperties(typeof(XRSummary), attributes);
		}
		protected virtual string GetDisplayFormat(bool hasRunning, bool hasFormatString) {
			if(!hasRunning)
				return "{0}";
			return hasFormatString ? "{0}, {1}, {2}" : "{0}, {1}";
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is XRSummary summary) {
				bool hasRunning = summary.Running != SummaryRunning.None;
				return string.Format(GetDisplayFormat(hasRunning, !string.IsNullOrEmpty(summary.FormatString)), summary.Running, summary.Func, summary.FormatString);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
