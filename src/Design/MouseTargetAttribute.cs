/*
 * Names the mouse target class that handles the mouse over the controls a designer designs.
 */
using System;

namespace DevExpress.XtraReports.Design {
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class MouseTargetAttribute : Attribute {
		public MouseTargetAttribute(Type mouseTargetType) {
			MouseTargetType = mouseTargetType;
		}
		public Type MouseTargetType { get; }
	}
}
