/*
 * A yes/no converter whose value can be changed only while CanConvert allows it in the given
 * context (otherwise the value shows read-only).
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design {
	public abstract class CanConvertBooleanConverter : BooleanConverter {
		protected abstract bool CanConvert(ITypeDescriptorContext context);
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return CanConvert(context) && base.CanConvertFrom(context, sourceType);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return CanConvert(context);
		}
	}
}
