/*
 * Stand-in for the reporting engine's report, its parameters part: the report's parameters, its
 * extensions and whether its fields show by display name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport : IExtensionsProvider, IDisplayNamePropertyContainer {
		readonly ParameterCollection parameters = new ParameterCollection();
		readonly Dictionary<string, string> extensions = new Dictionary<string, string>();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ParameterCollection Parameters { get { return parameters; } }
		[Browsable(false)]
		public IDictionary<string, string> Extensions { get { return extensions; } }
		[Browsable(false)]
		public bool UseDisplayNames { get; set; } = true;
	}
}
