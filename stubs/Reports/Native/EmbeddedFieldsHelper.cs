/*
 * Stand-in for the reporting engine's helper of embedded field references.
 */
namespace DevExpress.XtraReports.Native {
	public static partial class EmbeddedFieldsHelper {
		public static string GetDataMember(string dataSourceName, string dataMember) {
			if(string.IsNullOrEmpty(dataSourceName))
				return dataMember;
			return string.IsNullOrEmpty(dataMember) ? dataSourceName : dataSourceName + "." + dataMember;
		}
	}
}
