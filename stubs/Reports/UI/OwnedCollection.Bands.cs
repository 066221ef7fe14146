/*
 * Stand-in for the reporting engine's owned collections: the control that holds them.
 */
namespace DevExpress.XtraReports.UI {
	public partial class OwnedCollection<T> {
		internal XRControl Owner { get { return owner; } }
	}
}
