/*
 * Handles the barcode commands for report controls. ModifyControl flips AutoModule or ShowText, or
 * swaps the symbology generator on an XRBarCode. ModifiedPropertyName names the property the
 * current command changes and feeds the transaction description. OnUpdateCommandCheck reports the
 * two toggles as checked states.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using DevExpress.XtraPrinting.BarCode.Native;

namespace DevExpress.XtraReports.Design.Commands {
    public class BarCodeCommandExecutor : ControlCommandExecutor {
        /// <summary>
        /// Empty for any command other than the three barcode commands, which would give a
        /// description of "Set property ''".
        /// </summary>
        protected override string ModifiedPropertyName {
            get {
                if(cmdID == BarCodeCommands.AutoModule)
                    return "AutoModule";
                if(cmdID == BarCodeCommands.ShowText)
                    return "ShowText";
                if(cmdID == BarCodeCommands.Symbology)
                    return "Symbology";
                return string.Empty;
            }
        }
        protected override string TransactionDescription {
            get { return string.Format("Set property '{0}'", ModifiedPropertyName); }
        }
        public BarCodeCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
        }
        /// <summary>
        /// Any control that is not an XRBarCode is left unchanged.
        /// </summary>
        protected override void ModifyControl(XRControl xrcontrol) {
            XRBarCode barCode = xrcontrol as XRBarCode;
            if(barCode != null) {
                if(cmdID == BarCodeCommands.AutoModule) {
                    barCode.AutoModule = !barCode.AutoModule;
                }
                else if(cmdID == BarCodeCommands.ShowText) {
                    barCode.ShowText = !barCode.ShowText;
                }
                else if(cmdID == BarCodeCommands.Symbology) {
                    // The command parameter picks the new symbology, with the current code passed
                    // to GetParameter, and the factory builds a new generator object for that
                    // code.
                    BarCodeSymbology symbologyCode = GetParameter<BarCodeSymbology>(barCode.Symbology.SymbologyCode);
                    barCode.Symbology = BarCodeGeneratorFactory.Create(symbologyCode);
                }
            }
        }
        /// <summary>
        /// Only AutoModule and ShowText have a checked state; Symbology and non-barcode components
        /// report unchecked.
        /// </summary>
        public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
            XRBarCode barCode = component as XRBarCode;
            if(barCode != null) {
                if(cmdID == BarCodeCommands.AutoModule)
                    return barCode.AutoModule;
                else if(cmdID == BarCodeCommands.ShowText)
                    return barCode.ShowText;
            }
            return false;
        }
    }
}
