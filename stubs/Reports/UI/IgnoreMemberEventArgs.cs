/*
 * Stand-in for the reporting engine's question whether an inherited member's component is left
 * out of the designer: the member, its component, and the answer (none leaves the default).
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace DevExpress.XtraReports.UI {
	public partial class IgnoreMemberEventArgs : EventArgs {
		public IgnoreMemberEventArgs(MemberInfo memberInfo, IComponent component) {
			MemberInfo = memberInfo;
			Component = component;
		}
		public MemberInfo MemberInfo { get; private set; }
		public IComponent Component { get; private set; }
		public bool? Ignore { get; set; }
	}
}
