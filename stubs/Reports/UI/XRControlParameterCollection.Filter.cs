/*
 * Stand-in for the reporting engine's control parameters: several added at once.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControlParameterCollection {
		public void AddRange(XRControlParameter[] parameters) {
			foreach(XRControlParameter parameter in parameters)
				Add(parameter);
		}
	}
}
