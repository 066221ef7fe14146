/*
 * Routes a component to one of three handlers by its runtime type: XRControl is tested first, then
 * Parameter, and anything else goes to an optional fallback. The action overload wraps its actions
 * as functions returning null and reuses the generic overload.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native.PropertyGrid {
	static class ComponentLogicSelector {
		public static T Switch<T>(IComponent component, Func<XRControl, T> controlFunc,
			Func<Parameter, T> parameterFunc, Func<IComponent, T> defaultFunc = null) {
			XRControl control = component as XRControl;
			if (control != null)
				return controlFunc(control);
			Parameter parameter = component as Parameter;
			if (parameter != null)
				return parameterFunc(parameter);
			if (defaultFunc != null)
				return defaultFunc(component);
			// With no fallback, any other component, including null, yields default(T), for
			// example null for reference types or 0 for int.
			return default(T);
		}
		public static void Switch(IComponent component, Action<XRControl> controlAction,
			Action<Parameter> parameterAction, Action<IComponent> defaultAction = null) {
			Switch<object>(component,
				control => { controlAction(control); return null; },
				parameter => { parameterAction(parameter); return null; },
				componentArg => { defaultAction?.Invoke(componentArg); return null; });
		}
	}
}
