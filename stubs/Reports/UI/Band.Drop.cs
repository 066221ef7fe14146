/*
 * Stand-in for the reporting engine's band, the part a drop uses: a band grows to hold the
 * controls dropped in it.
 */
namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		public void UpdateBoundsOnChangeContent() {
			foreach(XRControl control in Controls)
				if(control.BoundsF.Bottom > HeightF)
					HeightF = control.BoundsF.Bottom;
		}
	}
}
