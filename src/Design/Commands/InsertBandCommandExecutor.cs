/*
 * Inserts a band of the kind its command carries into the report that holds the selection (the
 * root report when nothing in a detail report is selected); a sub-band goes under the selected
 * band. A report holds at most one band of each kind but group headers, group footers, detail
 * reports and sub-bands, so such a band is only selected when the report has it already. A new
 * group header or footer takes the level of a group that lacks it, else a level outside the
 * existing groups. The insertion is one undoable change, and the new band is selected.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class InsertBandCommandExecutor : CommandExecutorBase {
		static readonly BandKind[] multipleKinds = { BandKind.GroupHeader, BandKind.GroupFooter, BandKind.DetailReport, BandKind.SubBand };
		public InsertBandCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		Band SelectedBand { get { return selectionServ.PrimarySelection as Band; } }
		XtraReportBase TargetReport {
			get {
				XRControl control = selectionServ.PrimarySelection as XRControl;
				return control as XtraReportBase ?? (control != null ? control.Report : null) ?? RootReport;
			}
		}
		public void OnStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			BandKind kind = BandCommandID.GetBandKind(command.CommandID);
			command.Supported = true;
			command.Enabled = kind == BandKind.SubBand ? SelectedBand != null && !(SelectedBand is XtraReportBase) : FindBand(TargetReport, kind) == null;
		}
		public override void ExecCommand(CommandID cmdID) {
			BandKind kind = BandCommandID.GetBandKind(cmdID);
			XtraReportBase report = TargetReport;
			Band band = FindBand(report, kind);
			if(band == null) {
				XRControl parent = kind == BandKind.SubBand ? SelectedBand : report;
				if(parent == null || parent is XtraReportBase && kind == BandKind.SubBand)
					return;
				band = CreateBand(kind);
				if(band is GroupBand)
					((GroupBand)band).Level = GetFreeGroupLevel(report, kind);
				string collectionName = kind == BandKind.SubBand ? "SubBands" : "Bands";
				new TransactionHelper(designerHost).PerformInTransaction("Insert " + kind + " band", () => {
					RaiseComponentChanging(parent, collectionName);
					if(kind == BandKind.SubBand)
						parent.Band.SubBands.Add((SubBand)band);
					else
						report.Bands.Insert(report.Bands.Count(item => item.GetWeightingFactor() <= band.GetWeightingFactor()), band);
					designerHost.AddToContainer(band, true);
					RaiseComponentChanged(parent, collectionName);
				});
			}
			selectionServ.SetSelectedComponents(new object[] { band }, SelectionTypes.Replace);
		}
		static Band FindBand(XtraReportBase report, BandKind kind) {
			if(report == null || multipleKinds.Contains(kind))
				return null;
			return report.Bands.FirstOrDefault(band => band.BandKind == kind);
		}
		static int GetFreeGroupLevel(XtraReportBase report, BandKind kind) {
			foreach(XRGroup group in report.Groups) {
				if(kind == BandKind.GroupHeader && group.Header == null)
					return group.Footer.Level;
				if(kind == BandKind.GroupFooter && group.Footer == null)
					return group.Header.Level;
			}
			return report.Bands.OfType<GroupBand>().Select(band => band.Level + 1).DefaultIfEmpty(0).Max();
		}
		static Band CreateBand(BandKind kind) {
			switch(kind) {
				case BandKind.TopMargin: return new TopMarginBand();
				case BandKind.BottomMargin: return new BottomMarginBand();
				case BandKind.ReportHeader: return new ReportHeaderBand();
				case BandKind.ReportFooter: return new ReportFooterBand();
				case BandKind.PageHeader: return new PageHeaderBand();
				case BandKind.PageFooter: return new PageFooterBand();
				case BandKind.GroupHeader: return new GroupHeaderBand();
				case BandKind.GroupFooter: return new GroupFooterBand();
				case BandKind.Detail: return new DetailBand();
				case BandKind.DetailReport: return new DetailReportBand();
				case BandKind.SubBand: return new SubBand();
				case BandKind.VerticalDetail: return new VerticalDetailBand();
				case BandKind.VerticalHeader: return new VerticalHeaderBand();
				case BandKind.VerticalTotal: return new VerticalTotalBand();
			}
			throw new ArgumentException("Not a band kind to insert: " + kind, nameof(kind));
		}
	}
}
