/*
 * The group-and-sort tool: lists the group header bands of the report in the attached design panel,
 * in band order, and follows bands added and removed. Choosing a group selects its band in the
 * designer. Light view draws the list without a border.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public class XRDesignGroupAndSort : ListBox, IDesignControl {
		XRDesignPanel xrDesignPanel;
		IComponentChangeService changeService;
		public XRDesignGroupAndSort() {
			// Items are the Band objects themselves, and the list shows each band's Name property.
			DisplayMember = "Name";
			IntegralHeight = false;
		}
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				// Returning early keeps the same panel from being hooked twice.
				if(xrDesignPanel == value)
					return;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated -= OnPanelChanged;
					// Both events rebind, so the change service handlers and the list follow each
					// report the panel opens or closes.
					xrDesignPanel.Deactivated -= OnPanelChanged;
				}
				xrDesignPanel = value;
				if(xrDesignPanel != null) {
					xrDesignPanel.Activated += OnPanelChanged;
					xrDesignPanel.Deactivated += OnPanelChanged;
				}
				Bind();
			}
		}
		public void UpdateLightView(bool lightViewEnabled) {
			BorderStyle = lightViewEnabled ? BorderStyle.None : BorderStyle.Fixed3D;
		}
		void OnPanelChanged(object sender, EventArgs e) {
			Bind();
		}
		void Bind() {
			if(changeService != null) {
				changeService.ComponentAdded -= OnComponentListChanged;
				changeService.ComponentRemoved -= OnComponentListChanged;
			}
			// The service is used only while a report is open. Otherwise the handlers stay
			// detached and FillItems leaves the list empty.
			changeService = xrDesignPanel?.Report != null ? xrDesignPanel.GetService<IComponentChangeService>() : null;
			if(changeService != null) {
				changeService.ComponentAdded += OnComponentListChanged;
				changeService.ComponentRemoved += OnComponentListChanged;
			}
			FillItems();
		}
		void OnComponentListChanged(object sender, ComponentEventArgs e) {
			// Only band additions and removals rebuild the list, because other components cannot
			// appear in it.
			if(e.Component is Band)
				FillItems();
		}
		void FillItems() {
			Items.Clear();
			XtraReport report = xrDesignPanel?.Report;
			if(report == null)
				return;
			// Only the report's own Bands collection is searched, in its order; bands held inside
			// other bands are not visited.
			foreach(Band band in report.Bands)
				if(band.BandKind == BandKind.GroupHeader)
					Items.Add(band);
		}
		protected override void OnSelectedIndexChanged(EventArgs e) {
			base.OnSelectedIndexChanged(e);
			ISelectionService selectionService = xrDesignPanel?.GetService<ISelectionService>();
			// SelectedItem is null after Items.Clear or when nothing is chosen, and the designer's
			// selection is then left unchanged.
			if(selectionService != null && SelectedItem != null)
				selectionService.SetSelectedComponents(new object[] { SelectedItem }, SelectionTypes.Replace);
		}
		protected override void Dispose(bool disposing) {
			// The setter unhooks the panel events and the change service before disposal.
			if(disposing)
				XRDesignPanel = null;
			base.Dispose(disposing);
		}
	}
}
