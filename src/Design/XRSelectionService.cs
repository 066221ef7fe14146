/*
 * Selection service of the designer that can hold back its reaction to component changes while a
 * builder makes many changes at once: locks nest, and the selection follows changes again once
 * every lock is released.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRSelectionService {
		int lockCount;
		public bool IsComponentChangedLocked { get { return lockCount > 0; } }
		public void LockComponentChanged() {
			lockCount++;
		}
		public void UnlockComponentChanged() {
			if(lockCount > 0)
				lockCount--;
		}
	}
}
