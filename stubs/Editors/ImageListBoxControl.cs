/*
 * Stand-in for the UI suite's image list box: a list box whose items are values drawn with an
 * image of its image list next to their text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors {
	public partial class ImageListBoxControl : ListBox, ISupportLookAndFeel {
		readonly ImageListBoxItemCollection items;
		readonly UserLookAndFeel lookAndFeel;
		readonly ImageListBoxViewInfo viewInfo;
		object imageList;
		public ImageListBoxControl() {
			items = new ImageListBoxItemCollection(base.Items);
			lookAndFeel = new UserLookAndFeel(this);
			viewInfo = new ImageListBoxViewInfo(this);
			DrawMode = DrawMode.OwnerDrawFixed;
			IntegralHeight = false;
		}
		public new ImageListBoxItemCollection Items { get { return items; } }
		public int ItemCount { get { return items.Count; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		bool ISupportLookAndFeel.IgnoreChildren { get { return false; } }
		[Browsable(false)]
		public ImageListBoxViewInfo ViewInfo { get { return viewInfo; } }
		/// <summary>
		/// In this stub only NoBorder keeps its value when set and read back; any other style is
		/// drawn as a single line and reads back as Default, while the suite's list box keeps the
		/// style it was given.
		/// </summary>
		public new BorderStyles BorderStyle {
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}
		public object ImageList {
			get { return imageList; }
			set {
				imageList = value;
				Size imageSize = GetImageSize();
				ItemHeight = System.Math.Max(Font.Height, imageSize.Height) + 2;
				Invalidate();
			}
		}
		public new object SelectedItem {
			get { return base.SelectedItem; }
			set {
				for(int i = 0; i < items.Count; i++)
					if(Equals(items[i], value) || Equals(items[i].Value, value)) {
						SelectedIndex = i;
						return;
					}
				SelectedIndex = -1;
			}
		}
		protected virtual bool CanFocusListBox { get { return false; } }
		protected virtual string GetItemTextCore(int index) {
			if(CustomItemDisplayText == null)
				return items[index].ToString();
			CustomItemDisplayTextEventArgs args = new CustomItemDisplayTextEventArgs(items[index].Value, items[index].ToString());
			CustomItemDisplayText(this, args);
			return args.DisplayText;
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			if(CanFocusListBox && !Focused)
				Focus();
			base.OnMouseDown(e);
		}
		Size GetImageSize() {
			if(imageList is ImageCollection collection)
				return collection.ImageSize;
			if(imageList is ImageList list)
				return list.ImageSize;
			return Size.Empty;
		}
		Image GetImage(int imageIndex) {
			if(imageIndex < 0)
				return null;
			if(imageList is ImageCollection collection)
				return imageIndex < collection.Images.Count ? collection.Images[imageIndex] : null;
			if(imageList is ImageList list)
				return imageIndex < list.Images.Count ? list.Images[imageIndex] : null;
			return null;
		}
		protected override void OnDrawItem(DrawItemEventArgs e) {
			e.DrawBackground();
			if(e.Index < 0 || e.Index >= items.Count)
				return;
			Rectangle bounds = e.Bounds;
			Image image = GetImage(items[e.Index].ImageIndex);
			if(image != null) {
				e.Graphics.DrawImage(image, bounds.X + 1, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
				bounds = new Rectangle(bounds.X + image.Width + 4, bounds.Y, bounds.Width - image.Width - 4, bounds.Height);
			}
			TextRenderer.DrawText(e.Graphics, GetItemTextCore(e.Index), e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.DrawFocusRectangle();
		}
	}
}
