/*
 * Stand-in for the printing library's interface of a ribbon page group tagged with a group kind.
 */
namespace DevExpress.XtraPrinting.Native {
	public interface ControllerRibbonPageGroupKind<T> {
		T Kind { get; set; }
	}
}
