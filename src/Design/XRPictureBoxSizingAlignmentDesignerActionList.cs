/*
 * Smart-tag list of how a picture fills its control: sets Sizing through the control's property,
 * so the size change that comes with it is reported too.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRPictureBoxSizingAlignmentDesignerActionList : DesignerActionList {
		public XRPictureBoxSizingAlignmentDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		public DevExpress.XtraPrinting.ImageSizeMode Sizing {
			get { return (DevExpress.XtraPrinting.ImageSizeMode)TypeDescriptor.GetProperties(Component)["Sizing"].GetValue(Component); }
			set { TypeDescriptor.GetProperties(Component)["Sizing"].SetValue(Component, value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("Sizing", "Sizing") };
		}
	}
}
