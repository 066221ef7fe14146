/*
 * Stand-in for the reporting engine's helpers of data members in expressions: parameter syntax,
 * and turning a path of display names into real field names, in brackets when needed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Expressions.Native {
	public static partial class ExpressionBindingHelper {
		public static bool IsParameterSyntax(string dataMember) {
			return !string.IsNullOrEmpty(dataMember) && (dataMember.StartsWith("?") || dataMember.StartsWith("Parameters."));
		}
		public static string NormalizeDataMember(DataContext dataContext, object dataSource, string dataMember, string baseMember, Func<PropertyDescriptor, string> getName) {
			if(dataContext == null || dataSource == null || string.IsNullOrEmpty(dataMember))
				return null;
			string listMember = baseMember ?? string.Empty;
			string realPath = string.Empty;
			foreach(string part in dataMember.Split('.')) {
				PropertyDescriptor match = dataContext.GetItemProperties(dataSource, listMember).Cast<PropertyDescriptor>()
					.FirstOrDefault(p => getName(p) == part || p.Name == part);
				if(match == null)
					return null;
				realPath = realPath.Length == 0 ? match.Name : realPath + "." + match.Name;
				listMember = listMember.Length == 0 ? match.Name : listMember + "." + match.Name;
			}
			return realPath;
		}
		public static string NormalizeDataMember(string dataMember) {
			if(string.IsNullOrEmpty(dataMember) || dataMember.StartsWith("["))
				return dataMember;
			return "[" + dataMember + "]";
		}
	}
}
