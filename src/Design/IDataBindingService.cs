/*
 * The data-binding mode of the report in the designer: the mode its parts read to decide between
 * data bindings and expressions, the designer's default, and a reset that works the mode out again.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public interface IDataBindingService {
		DataBindingMode Mode { get; }
		DataBindingMode DefaultMode { get; }
		void ResetMode();
		void ResetMode(DataBindingMode defaultMode);
	}
}
