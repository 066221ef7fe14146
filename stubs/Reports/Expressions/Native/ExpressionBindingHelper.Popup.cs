/*
 * Stand-in for the reporting engine's expression helpers: a field picked in a data source as an
 * expression, in brackets.
 */
using System;

namespace DevExpress.XtraReports.Expressions.Native {
	public static partial class ExpressionBindingHelper {
		public static string NormalizeDataMember(IServiceProvider serviceProvider, object dataSource, string dataMember, string baseMember) {
			if(string.IsNullOrEmpty(dataMember))
				return dataMember;
			if(!string.IsNullOrEmpty(baseMember) && dataMember.StartsWith(baseMember + "."))
				dataMember = dataMember.Substring(baseMember.Length + 1);
			return NormalizeDataMember(dataMember);
		}
	}
}
