/*
 * Makes controls for fields dropped from the field list: a label, check box or picture box bound
 * to the field at the drop point in the target control, or a table with a cell per field, bound
 * to the fields or showing their names. A field's path is taken relative to the data member of
 * the target's report; a parameter is bound by its name. Each drop is one undoable change, and the new control is
 * selected.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class BindFieldCommandExecutor : CommandExecutorBase {
		public BindFieldCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			DataInfo[] data = GetParameter<DataInfo[]>();
			XRControl target = GetParameter<XRControl>();
			if(data == null || data.Length == 0 || target == null)
				return;
			PointF location = GetParameter<PointF>();
			IBandViewInfoService bandViewSvc = designerHost.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
			if(bandViewSvc != null)
				location = bandViewSvc.ScreenToControl(new RectangleF(location, SizeF.Empty), target).Location;
			XRControl control;
			if(cmdID == BandCommands.BindFieldsToXRTable)
				control = CreateTable(data, GetParameter<bool>(), target);
			else if(cmdID == BandCommands.BindFieldToXRCheckBox)
				control = Bind(new XRCheckBox() { Text = data[0].DisplayName }, "Checked", data[0], target);
			else if(cmdID == BandCommands.BindFieldToXRPictureBox)
				control = Bind(new XRPictureBox(), "ImageSource", data[0], target);
			else
				control = Bind(new XRLabel(), "Text", data[0], target);
			control.LeftF = location.X;
			control.TopF = location.Y;
			new TransactionHelper(designerHost).PerformInTransaction("Drop " + control.GetType().Name, () => {
				XRControlDesignerBase.RaiseCollectionChanging(target, changeServ);
				target.Controls.Add(control);
				AddToContainer(control);
				XRControlDesignerBase.RaiseCollectionChanged(target, changeServ);
			});
			selectionServ.SetSelectedComponents(new object[] { control }, SelectionTypes.Replace);
		}
		void AddToContainer(XRControl control) {
			designerHost.AddToContainer(control, false);
			foreach(XRControl child in control.Controls)
				AddToContainer(child);
		}
		static XRControl Bind(XRControl control, string propertyName, DataInfo data, XRControl target) {
			string expression = data.Source is ParametersDataSource ? "?" + data.Member : "[" + ExpressionBindingHelper.NormalizeDataMemberCore(data.Member, target.Report?.DataMember) + "]";
			control.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", propertyName, expression));
			return control;
		}
		static XRTable CreateTable(DataInfo[] data, bool bindCells, XRControl target) {
			XRTable table = new XRTable() { WidthF = 100 * data.Length, HeightF = 25 };
			XRTableRow row = new XRTableRow();
			table.Rows.Add(row);
			foreach(DataInfo info in data) {
				XRTableCell cell = new XRTableCell();
				if(bindCells)
					Bind(cell, "Text", info, target);
				else
					cell.Text = info.DisplayName;
				row.Cells.Add(cell);
			}
			return table;
		}
	}
}
