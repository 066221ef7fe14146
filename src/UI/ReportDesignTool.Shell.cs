/*
 * The design tool's ribbon designer: a ribbon design form created on first use and again after it
 * was closed, opened on the tool's report like the standard one.
 */
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UI {
	public partial class ReportDesignTool {
		IDesignForm ribbonDesignForm;
		public IDesignForm RibbonDesignForm {
			get {
				if(ribbonDesignForm == null || ribbonDesignForm.IsDisposed)
					ribbonDesignForm = CreateRibbonDesignForm();
				return ribbonDesignForm;
			}
		}
		protected virtual IDesignForm CreateRibbonDesignForm() {
			return new XRDesignRibbonForm();
		}
		void DisposeRibbonDesignForm() {
			if(ribbonDesignForm != null && !ribbonDesignForm.IsDisposed)
				ribbonDesignForm.Dispose();
			ribbonDesignForm = null;
		}
	}
}
