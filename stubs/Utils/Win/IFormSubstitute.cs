/*
 * Stand-in for the suite's contract of a control that stands in for a form: whether that form is
 * created and has its handle.
 */
namespace DevExpress.Utils.Win {
	public interface IFormSubstitute {
		bool FormIsCreated { get; }
		bool FormIsHandleCreated { get; }
	}
}
