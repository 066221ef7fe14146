/*
 * Stand-in for the reporting engine's favorite properties of one component type.
 */
using System;

namespace DevExpress.XtraReports.FavoriteProperties {
	[Serializable]
	public partial class Description {
		public string TypeName { get; set; }
		public string[] Properties { get; set; }
	}
}
