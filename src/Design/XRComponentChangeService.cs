/*
 * Component change service of the designer that can hold back its change notifications while a
 * builder makes many changes at once: locks nest, and notifications flow again once every lock
 * is released.
 */
namespace DevExpress.XtraReports.Design {
	public partial class XRComponentChangeService {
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
