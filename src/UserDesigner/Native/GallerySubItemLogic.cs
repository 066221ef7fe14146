/*
 * Logic of a ribbon button that drops down a gallery of values for its report command: Init lays
 * out the gallery and fills it, clicking a gallery item runs the command with the item's tag, and
 * the item whose tag equals the report's value is checked (refreshed before each drop-down and
 * when the report changes).
 */
using System;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public abstract class GallerySubItemLogic : CommandBarItemLogicBase {
		/// <summary>
		/// The drop-down belongs to this logic: it is created in the constructor and disposed in
		/// Dispose.
		/// </summary>
		readonly GalleryDropDown galleryDropDown;
		protected GallerySubItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem) {
			galleryDropDown = new GalleryDropDown() { Ribbon = ribbon };
			// Exactly one group is created here, and every other member reads and writes items
			// through Groups[0].
			galleryDropDown.Gallery.Groups.Add(new GalleryItemGroup());
			galleryDropDown.Gallery.ItemClick += OnGalleryItemClick;
			galleryDropDown.BeforePopup += OnBeforePopup;
			// Clicking the button only opens the drop-down; the command runs from
			// OnGalleryItemClick when a gallery item is picked.
			commandBarItem.ItemClick += OnBarItemClick;
		}
		protected CommandBarItem CommandBarItem { get { return (CommandBarItem)BarItem; } }
		protected override ReportCommand Command { get { return CommandBarItem.Command; } }
		/// <summary>
		/// Selection changes are not followed; the checked item comes from the report instead.
		/// </summary>
		protected override bool UseSelectionChangedLogic { get { return false; } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		protected virtual int RowCount { get { return 1; } }
		protected virtual Size ImageSize { get { return new Size(32, 32); } }
		protected InDropDownGallery Gallery { get { return galleryDropDown.Gallery; } }
		protected internal GalleryDropDown GalleryDropDown { get { return galleryDropDown; } }
		/// <summary>
		/// RowCount and ImageSize (1 and 32x32 unless overridden) are applied before FillItems adds
		/// items.
		/// </summary>
		public override void Init() {
			Gallery.RowCount = RowCount;
			Gallery.ImageSize = ImageSize;
			FillItems();
		}
		protected abstract void FillItems();
		protected void AddGallerySubItem(GalleryItem item) {
			Gallery.Groups[0].Items.Add(item);
		}
		protected virtual void OnBeforePopup(object sender, EventArgs e) {
			UpdateBarItemValueFromReport();
		}
		/// <summary>
		/// The default null leaves every item unchecked; only an override that returns a value can
		/// get an item checked.
		/// </summary>
		protected virtual object GetReportValue(XtraReport report) {
			return null;
		}
		/// <summary>
		/// With no design panel or no report open, every check mark is cleared.
		/// </summary>
		protected void UpdateBarItemValueFromReport() {
			XtraReport report = DesignPanel?.Report;
			if(report == null)
				ResetBarItemValue();
			else
				SetBarItemValue(GetReportValue(report));
		}
		protected override object GetValueFromComponent(object component) {
			XtraReport report = component as XtraReport;
			return report != null ? GetReportValue(report) : null;
		}
		/// <summary>
		/// Any change to the report refreshes the value, whatever the property name.
		/// </summary>
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XtraReport;
		}
		protected override void SetBarItemValue(object value) {
			// Equals compares the boxed values, so a tag of PageOrientation.Landscape matches a
			// returned Landscape; a null value unchecks every item.
			foreach(GalleryItem item in Gallery.Groups[0].Items)
				item.Checked = value != null && Equals(item.Tag, value);
		}
		protected override void ResetBarItemValue() {
			SetBarItemValue(null);
		}
		void OnBarItemClick(object sender, ItemClickEventArgs e) {
			galleryDropDown.ShowPopup();
		}
		void OnGalleryItemClick(object sender, GalleryItemClickEventArgs e) {
			ExecCommand(e.Item.Tag);
		}
		/// <summary>
		/// Handlers are detached before the drop-down is disposed, so no event reaches this logic
		/// afterwards.
		/// </summary>
		public override void Dispose() {
			CommandBarItem.ItemClick -= OnBarItemClick;
			galleryDropDown.Gallery.ItemClick -= OnGalleryItemClick;
			galleryDropDown.BeforePopup -= OnBeforePopup;
			galleryDropDown.Dispose();
			base.Dispose();
		}
	}
}
