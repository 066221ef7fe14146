/*
 * The report gallery tool: the gallery's tree under a strip of buttons that load the gallery from
 * a file, save it to one and refresh it from the stored gallery. Light view draws the tree without
 * a border.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class XRDesignReportGallery : UserControl, IDesignControl {
		public XRDesignReportGallery() {
			ReportGalleryTreeList = new ReportGalleryTreeList() { Dock = DockStyle.Fill };
			BtLoad = new Button() { Text = ReportStringId.UD_GallMenu_LoadGallery.GetString(), Dock = DockStyle.Left, AutoSize = true };
			BtSave = new Button() { Text = ReportStringId.UD_GallMenu_SaveGallery.GetString(), Dock = DockStyle.Left, AutoSize = true };
			BtRefresh = new Button() { Text = "Refresh", Dock = DockStyle.Left, AutoSize = true };
			Panel buttons = new Panel() { Dock = DockStyle.Top, Height = 28 };
			buttons.Controls.AddRange(new Control[] { BtRefresh, BtSave, BtLoad });
			Controls.Add(ReportGalleryTreeList);
			Controls.Add(buttons);
		}
		public ReportGalleryTreeList ReportGalleryTreeList { get; }
		public Button BtLoad { get; }
		public Button BtSave { get; }
		public Button BtRefresh { get; }
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel { get; set; }
		public void UpdateLightView(bool lightViewEnabled) {
			ReportGalleryTreeList.BorderStyle = lightViewEnabled ? BorderStyles.NoBorder : BorderStyles.Default;
		}
	}
}
