/*
 * Stand-in for the reporting engine's group bands: a group header or footer at a nesting level.
 */
namespace DevExpress.XtraReports.UI {
	public abstract partial class GroupBand : Band {
		public int Level { get; set; }
	}
}
