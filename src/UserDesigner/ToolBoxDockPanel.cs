/*
 * The toolbox tool window: a list of the report controls that the engine marks as toolbox items,
 * by name. Pressing a name and dragging it starts a drag of its toolbox item in the data the
 * toolbox service serializes; clicking a name selects its item in the toolbox service, so the next
 * click in a band creates it there, and the list clears its choice once the item is used.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public class ToolBoxDockPanel : TypedDesignDockPanel {
		protected internal override DesignDockPanelType PanelType => DesignDockPanelType.ToolBox;
		protected override string LocalizedText => ReportLocalizer.GetString(ReportStringId.UD_ToolBoxDockPanel);
		public ToolBoxDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) {
			Width = 120;
		}
		public ToolBoxDockPanel() : base() { }
		protected override IDesignControl CreateDesignControl() {
			return new ToolBoxList();
		}
	}
	[ToolboxItem(false)]
	public class ToolBoxList : ListBox, IDesignControl {
		int pressedIndex = -1;
		Point pressedPoint;
		ISelectionService selectionService;
		public ToolBoxList() {
			IntegralHeight = false;
			DisplayMember = nameof(ToolboxItem.DisplayName);
			Items.AddRange(typeof(XRControl).Assembly.GetTypes()
				.Where(x => x.IsPublic && !x.IsAbstract && typeof(XRControl).IsAssignableFrom(x) && !TypeDescriptor.GetAttributes(x)[typeof(ToolboxItemAttribute)].Equals(ToolboxItemAttribute.None))
				.Select(x => new ToolboxItem(x)).OrderBy(x => x.DisplayName).ToArray());
		}
		[DefaultValue(null)]
		public XRDesignPanel XRDesignPanel { get; set; }
		IToolboxService ToolboxService { get { return XRDesignPanel?.GetService(typeof(IToolboxService)) as IToolboxService; } }
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			pressedIndex = e.Button == MouseButtons.Left ? IndexFromPoint(e.Location) : -1;
			pressedPoint = e.Location;
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			IToolboxService service = ToolboxService;
			Size dragSize = SystemInformation.DragSize;
			if(pressedIndex < 0 || service == null || e.Button != MouseButtons.Left || Math.Abs(e.X - pressedPoint.X) <= dragSize.Width / 2 && Math.Abs(e.Y - pressedPoint.Y) <= dragSize.Height / 2)
				return;
			object item = Items[pressedIndex];
			pressedIndex = -1;
			service.SetSelectedToolboxItem(null);
			ClearSelected();
			DoDragDrop(service.SerializeToolboxItem((ToolboxItem)item), DragDropEffects.Copy);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			IToolboxService service = ToolboxService;
			if(pressedIndex >= 0 && service != null) {
				service.SetSelectedToolboxItem((ToolboxItem)Items[pressedIndex]);
				if(selectionService != null)
					selectionService.SelectionChanged -= OnSelectionChanged;
				selectionService = XRDesignPanel.GetService(typeof(ISelectionService)) as ISelectionService;
				if(selectionService != null)
					selectionService.SelectionChanged += OnSelectionChanged;
			}
			pressedIndex = -1;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			if(ToolboxService?.GetSelectedToolboxItem() != null)
				return;
			selectionService.SelectionChanged -= OnSelectionChanged;
			selectionService = null;
			ClearSelected();
		}
	}
}
