/*
 * Stand-in for the data layer's helper that lists the properties a data context shows for a data
 * member.
 */
namespace DevExpress.DataAccess.Native.Data {
	public partial class DataContextUtils {
	}
}
