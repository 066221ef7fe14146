/*
 * Static designer utilities that reach into non-public members by reflection: one refines the
 * host's transaction flag, and the other clears a container's remembered focus and validation
 * targets.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static class DesignMethods {
		public static bool IsDesignerInTransaction(IDesignerHost host) {
			bool inTransaction = host.InTransaction;
			// A host whose non-public IsClosingTransaction property is true counts as out of the
			// transaction; hosts without that property keep InTransaction as it is.
			if(inTransaction) {
				Type hostType = host.GetType();
				PropertyInfo pi = hostType.GetProperty("IsClosingTransaction", BindingFlags.Instance | BindingFlags.NonPublic);
				if(pi != null)
					inTransaction = !(bool)pi.GetValue(host, null);
			}
			return inTransaction;
		}

		public static void ClearUnvalidatedControl(ContainerControl form) {
			if(form == null) return;
			try {
				FieldInfo[] fields = typeof(ContainerControl).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
				if(fields == null) return;
				foreach(FieldInfo field in fields) {
					if(field.Name != "unvalidatedControl" && field.Name != "focusedControl") continue;
					Control ctl = field.GetValue(form) as Control;
					if(ctl != null)
						field.SetValue(form, null);
				}
			} catch {
			}
		}
	}
}
