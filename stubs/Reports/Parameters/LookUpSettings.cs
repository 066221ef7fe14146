/*
 * Stand-in for the reporting engine's look-up settings: where the values a parameter offers come
 * from.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract partial class LookUpSettings : ValueSourceSettings {
	}
}
