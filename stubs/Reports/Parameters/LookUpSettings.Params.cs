/*
 * Stand-in for the reporting engine's base of look-up value sources: a filter over the values.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Parameters {
	public abstract partial class LookUpSettings {
		[Editor("DevExpress.XtraReports.Design.LookUpSettingsFilterStringEditor, Designer", typeof(UITypeEditor))]
		public string FilterString { get; set; }
	}
}
