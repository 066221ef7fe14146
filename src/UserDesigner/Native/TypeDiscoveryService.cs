/*
 * Type discovery of the design panel: the public types of the assemblies loaded in the application
 * that derive from (or implement) the type asked for, so a type picker can offer them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Reflection;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class TypeDiscoveryService : ITypeDiscoveryService {
		public ICollection GetTypes(Type baseType, bool excludeGlobalTypes) {
			List<Type> types = new List<Type>();
			foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				if(assembly.IsDynamic || (excludeGlobalTypes && assembly.GlobalAssemblyCache))
					continue;
				Type[] assemblyTypes;
				try {
					assemblyTypes = assembly.GetExportedTypes();
				} catch(Exception) {
					continue;
				}
				foreach(Type type in assemblyTypes)
					if(baseType == null || baseType.IsAssignableFrom(type))
						types.Add(type);
			}
			return types;
		}
	}
}
