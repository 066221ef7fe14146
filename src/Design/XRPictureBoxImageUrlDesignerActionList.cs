/*
 * Smart-tag list of a picture control's image URL: sets ImageUrl through the control's property,
 * so the designer makes it relative and raises change notifications.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRPictureBoxImageUrlDesignerActionList : DesignerActionList {
		public XRPictureBoxImageUrlDesignerActionList(XRControlDesigner designer) : base(designer.Component) {
		}
		public string ImageUrl {
			get { return (string)TypeDescriptor.GetProperties(Component)["ImageUrl"].GetValue(Component); }
			set { TypeDescriptor.GetProperties(Component)["ImageUrl"].SetValue(Component, value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			return new DesignerActionItemCollection { new DesignerActionPropertyItem("ImageUrl", "Image URL") };
		}
	}
}
