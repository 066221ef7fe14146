/*
 * Handles the shape menu commands that toggle a shape's Stretch setting or replace its shape type,
 * and reports when those commands are available. ModifiedPropertyName names the property that each
 * command changes, and ModifyControl carries out the change on each selected XRShape.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
    public class ShapeCommandExecutor : ControlCommandExecutor {
        protected override string ModifiedPropertyName {
            get {
                // Other command IDs map to an empty name.
                if(cmdID == ShapeCommands.Stretch)
                    return "Stretch";
                if(cmdID == ShapeCommands.Type)
                    return "Shape";
                return string.Empty;
            }
        }
        public ShapeCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
        public void OnCommandStatus(object sender, EventArgs e) {
            MenuCommand command = (MenuCommand)sender;
            // Supported and enabled only when every selected component is an XRShape; TrueForAll
            // returns true for an empty list.
            command.Supported = command.Enabled = GetSelectedComponents().TrueForAll(x => x is XRShape);
            if(command.Supported && command.CommandID == ShapeCommands.Stretch)
                command.Checked = GetSelectedComponents().TrueForAll(x => ((XRShape)x).Stretch);
        }
        protected override void ModifyControl(XRControl xrControl){
            XRShape xrShape = xrControl as XRShape;
            if(xrShape != null) {
                if(cmdID == ShapeCommands.Stretch) 
                    xrShape.Stretch = !xrShape.Stretch;
                else if(cmdID == ShapeCommands.Type){
                    XRShapeDesigner designer = (XRShapeDesigner)designerHost.GetDesigner(xrShape);
                    // A new shape is built from the ShapeId command parameter and set on the
                    // control's designer.
                    RotatedShape shape = ShapeFactory.Create(GetParameter<ShapeId>());
                    designer.RotatedShape = shape; 
                }
            }
        }
    }
}
