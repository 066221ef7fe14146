/*
 * Designer of a report control with text of its own: it knows whether the report's controls take
 * data through expressions, as the data binding service says.
 */
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRTextControlDesigner : XRTextControlBaseDesigner {
		protected bool HasExpressions {
			get {
				var service = GetService(typeof(IDataBindingService)) as IDataBindingService;
				return service != null && !service.Mode.HasBindings();
			}
		}
	}
}
