/*
 * Smart-tag list of a picture control's image: sets ImageSource through the control's property,
 * so the designer's rules and change notifications apply.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRPictureBoxImageSourceDesignerActionList : DesignerActionList {
		public XRPictureBoxImageSourceDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource {
			get { return (DevExpress.XtraPrinting.Drawing.ImageSource)TypeDescriptor.GetProperties(Component)["ImageSource"].GetValue(Component); }
			set { TypeDescriptor.GetProperties(Component)["ImageSource"].SetValue(Component, value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("ImageSource", "Image Source") };
		}
	}
}
