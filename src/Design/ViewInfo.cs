/*
 * Tracks whether derived data is computed: setting IsReady true runs Calculate, which marks the
 * object ready before calling the OnCalculate hook; setting it false runs Reset; setting the
 * current value again does nothing.
 */
namespace DevExpress.XtraReports.Design {
	#region DevExpress.XtraReports.Design.ViewInfo
	public class ViewInfo {
		bool isReady = false;
		public bool IsReady {
			get { return isReady; }
			set {
				if(value != isReady) {
					if(value)
						Calculate();
					else
						Reset();
				}
			}
		}
		protected virtual void Reset() {
			isReady = false;
		}
		protected virtual void Calculate() {
			if(!isReady) {
				isReady = true;
				OnCalculate();
			}
		}
		protected virtual void OnCalculate() { }
	}
	#endregion
}
