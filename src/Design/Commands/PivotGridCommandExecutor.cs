/*
 * Adds a new field, created through the designer host, in the area sent with the command to each
 * selected pivot grid, in one transaction.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.Design.Commands {
	public class PivotGridCommandExecutor : ControlCommandExecutor {
		public PivotGridCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override string ModifiedPropertyName { get { return "Fields"; } }
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			// Supported and Enabled go together: the command is on only when something is selected
			// and every selected component is a pivot grid. The Count check matters because
			// TrueForAll returns true on an empty list, so without it an empty selection would
			// enable the command.
			command.Supported = command.Enabled = GetSelectedComponents().Count > 0 && GetSelectedComponents().TrueForAll(x => x is XRPivotGrid);
		}
		protected override void ModifyControl(XRControl xrControl) {
			XRPivotGrid pivotGrid = xrControl as XRPivotGrid;
			// Selected controls that are not pivot grids are skipped. The new field goes in the
			// area sent with the command, or in the row area when none is sent, and gets no field
			// name.
			if(pivotGrid != null)
				AddField(designerHost, pivotGrid, GetParameter(PivotArea.RowArea), null);
		}
		internal static void AddField(IDesignerHost designerHost, XRPivotGrid pivotGrid, PivotArea area, string fieldName) {
			// Creating the field through the designer host adds it to the design container before
			// it joins the grid's Fields.
			XRPivotGridField field = (XRPivotGridField)designerHost.CreateComponent(typeof(XRPivotGridField));
			field.Area = area;
			field.FieldName = fieldName;
			pivotGrid.Fields.Add(field);
		}
	}
}
