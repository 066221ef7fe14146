/*
 * Stand-in for the reporting engine's report, its expression part: calculated fields, image
 * resources and the data source over its parameters.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Native.Parameters;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		readonly ImageItemCollection imageResources = new ImageItemCollection();
		ParametersDataSource parametersDataSource;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("DevExpress.XtraReports.Design.ImageItemCollectionEditor, Designer", typeof(UITypeEditor))]
		public ImageItemCollection ImageResources { get { return imageResources; } }
		[Browsable(false)]
		public ParametersDataSource ParametersDataSource { get { return parametersDataSource ?? (parametersDataSource = new ParametersDataSource(Parameters)); } }
	}
}
