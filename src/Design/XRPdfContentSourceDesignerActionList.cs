/*
 * Smart-tag list of a PDF content control's embedded document: sets Source through the control's
 * property, so the designer's rules and change notifications apply.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRPdfContentSourceDesignerActionList : DesignerActionList {
		public XRPdfContentSourceDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		public byte[] Source {
			get { return (byte[])TypeDescriptor.GetProperties(Component)["Source"].GetValue(Component); }
			set { TypeDescriptor.GetProperties(Component)["Source"].SetValue(Component, value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("Source", "Source") };
		}
	}
}
