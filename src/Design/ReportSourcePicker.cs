/*
 * Picks a subreport's source report class: the report classes of the loaded assemblies that can be
 * created, other than the class of the report being edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ReportSourcePicker : TypePickerBase {
		protected override Type[] GetTypes(ITypeDescriptorContext context) {
			IDesignerHost host = context != null ? context.GetService(typeof(IDesignerHost)) as IDesignerHost : null;
			Type rootType = host != null && host.RootComponent != null ? host.RootComponent.GetType() : null;
			List<Type> types = new List<Type>();
			foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				Type[] assemblyTypes;
				try {
					assemblyTypes = assembly.GetTypes();
				} catch(ReflectionTypeLoadException e) {
					assemblyTypes = e.Types.Where(type => type != null).ToArray();
				}
				types.AddRange(assemblyTypes.Where(type => type != rootType && type != typeof(XtraReport) && typeof(XtraReport).IsAssignableFrom(type)
					&& !type.IsAbstract && type.IsPublic && type.GetConstructor(Type.EmptyTypes) != null));
			}
			return types.ToArray();
		}
	}
}
