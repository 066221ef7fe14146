/*
 * Adds a new field, created through the designer host, in the area sent with the command to each
 * selected pivot grid, in one transaction; the designer command shows the pivot grid designer for
 * each selected pivot grid, in one transaction.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.Design.Frames;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.Design.Commands {
	public class PivotGridCommandExecutor : ControlCommandExecutor {
		public PivotGridCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override string ModifiedPropertyName { get { return "Fields"; } }
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			command.Supported = command.Enabled = GetSelectedComponents().Count > 0 && GetSelectedComponents().TrueForAll(x => x is XRPivotGrid);
		}
		protected override void ModifyControl(XRControl xrControl) {
			XRPivotGrid pivotGrid = xrControl as XRPivotGrid;
			if(pivotGrid == null)
				return;
			if(cmdID == VerbCommands.PivotGridDesigner) {
				using(PivotGridDesignerForm form = new PivotGridDesignerForm(pivotGrid, designerHost))
					DialogRunner.ShowDialog(form, designerHost);
				return;
			}
			XRPivotGridField field = (XRPivotGridField)designerHost.CreateComponent(typeof(XRPivotGridField));
			field.Area = GetParameter(PivotArea.RowArea);
			pivotGrid.Fields.Add(field);
		}
	}
}
