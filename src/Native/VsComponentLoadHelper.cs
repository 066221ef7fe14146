/*
 * Treats a type as enabled for loading only when it implements IComponent.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public class VsComponentLoadHelper : ComponentLoadHelper {
		protected override bool IsEnabledType(Type type) {
			return typeof(IComponent).IsAssignableFrom(type);
		}
	}
}
