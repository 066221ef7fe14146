/*
 * Smart-tag list of a PDF content control's document URL: sets SourceUrl through the control's
 * property, so the designer's rules and change notifications apply.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRPdfContentUrlDesignerActionList : DesignerActionList {
		public XRPdfContentUrlDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		public string SourceUrl {
			get { return (string)TypeDescriptor.GetProperties(Component)["SourceUrl"].GetValue(Component); }
			set { TypeDescriptor.GetProperties(Component)["SourceUrl"].SetValue(Component, value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("SourceUrl", "Source URL") };
		}
	}
}
