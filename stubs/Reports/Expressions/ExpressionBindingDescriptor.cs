/*
 * Stand-in for the reporting engine's registry of control properties an expression can set: every
 * public, browsable, writable property of a control, set in its BeforePrint event.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Expressions {
	public static partial class ExpressionBindingDescriptor {
		public static bool TryGetPropertyDescription(Type type, string propertyName, out ExpressionBindingDescription description) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(type)[propertyName];
			description = property != null && property.IsBrowsable && !property.IsReadOnly ? new ExpressionBindingDescription(new[] { "BeforePrint" }) : null;
			return description != null;
		}
	}
}
