/*
 * Stand-in for the reporting engine's report: the parameters it asks for, edited in the designer
 * by the project's parameter collection editor.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport : IExtensionsProvider, IDisplayNamePropertyContainer, System.IServiceProvider {
		readonly ParameterCollection parameters = new ParameterCollection();
		[Editor("DevExpress.XtraReports.Design.ParameterCollectionEditor, Designer", typeof(UITypeEditor))]
		public ParameterCollection Parameters { get { return parameters; } }
	}
}
