/*
 * Toolbox helpers of the designer: the type of the component a toolbox item creates.
 */
using System;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public partial class XRToolboxService {
		public static Type GetComponentType(ToolboxItem item) {
			if(item == null || string.IsNullOrEmpty(item.TypeName))
				return null;
			Type type = item.AssemblyName != null ? Type.GetType(item.TypeName + ", " + item.AssemblyName.FullName, false) : null;
			if(type != null)
				return type;
			foreach(System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				if((type = assembly.GetType(item.TypeName, false)) != null)
					return type;
			return null;
		}
	}
}
