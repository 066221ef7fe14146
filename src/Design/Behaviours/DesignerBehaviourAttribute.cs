/*
 * Names the behaviour class that adorns and places the controls a designer designs.
 */
using System;

namespace DevExpress.XtraReports.Design.Behaviours {
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class DesignerBehaviourAttribute : Attribute {
		public DesignerBehaviourAttribute(Type adornerType) {
			AdornerType = adornerType;
		}
		public Type AdornerType { get; }
	}
}
