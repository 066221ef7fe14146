/*
 * Logic of a ribbon gallery of values for its report command: Init fills the gallery anew, the item
 * whose tag equals the value the selected components agree on is checked, and clicking an item
 * runs the command with the item's tag.
 */
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public abstract class GalleryItemLogic : CommandBarItemLogicBase {
		protected GalleryItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
			if(galleryItem.Gallery.Groups.Count == 0)
				galleryItem.Gallery.Groups.Add(new GalleryItemGroup());
			galleryItem.Gallery.ItemClick += OnGalleryItemClick;
		}
		protected CommandGalleryBarItem GalleryBarItem { get { return (CommandGalleryBarItem)BarItem; } }
		protected internal InRibbonGallery Gallery { get { return GalleryBarItem.Gallery; } }
		protected override ReportCommand Command { get { return GalleryBarItem.Command; } }
		protected override bool UseSelectionChangedLogic { get { return true; } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		public override void Init() {
			Gallery.Groups[0].Items.Clear();
			FillItems();
		}
		protected abstract void FillItems();
		protected void AddGalleryItem(string caption, object tag) {
			Gallery.Groups[0].Items.Add(new GalleryItem() { Caption = caption, Tag = tag });
		}
		protected override void SetBarItemValue(object value) {
			foreach(GalleryItem item in Gallery.Groups[0].Items)
				item.Checked = value != null && Equals(item.Tag, value);
		}
		protected override void ResetBarItemValue() {
			SetBarItemValue(null);
		}
		void OnGalleryItemClick(object sender, GalleryItemClickEventArgs e) {
			ExecCommand(e.Item.Tag);
		}
		public override void Dispose() {
			Gallery.ItemClick -= OnGalleryItemClick;
			base.Dispose();
		}
	}
}
