/*
 * Makes controls for fields dropped from the field list: a label, check box or picture box bound
 * to the field at the drop point in the target control, or a table with a cell per field, bound
 * to the fields or showing their names. Each drop is one undoable change, and the new control is
 * selected.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Browsing;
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
				control = CreateTable(data, GetParameter<bool>());
			else if(cmdID == BandCommands.BindFieldToXRCheckBox)
				control = Bind(new XRCheckBox() { Text = data[0].DisplayName }, "Checked", data[0]);
			else if(cmdID == BandCommands.BindFieldToXRPictureBox)
				control = Bind(new XRPictureBox(), "ImageSource", data[0]);
			else
				control = Bind(new XRLabel(), "Text", data[0]);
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
		static XRControl Bind(XRControl control, string propertyName, DataInfo data) {
			control.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", propertyName, "[" + data.Member + "]"));
			return control;
		}
		static XRTable CreateTable(DataInfo[] data, bool bindCells) {
			XRTable table = new XRTable() { WidthF = 100 * data.Length, HeightF = 25 };
			XRTableRow row = new XRTableRow();
			table.Rows.Add(row);
			foreach(DataInfo info in data) {
				XRTableCell cell = new XRTableCell();
				if(bindCells)
					Bind(cell, "Text", info);
				else
					cell.Text = info.DisplayName;
				row.Cells.Add(cell);
			}
			return table;
		}
	}
}
