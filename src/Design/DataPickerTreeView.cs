/*
 * Builds the icons for a type-picker tree. Four fixed node icons are loaded first. Per-type icons
 * are added only when first asked for. Each type's index is cached, so its icon enters the image
 * collection once.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using DevExpress.Design.TypePickEditor;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraLayout;
	using DevExpress.XtraLayout.Utils;
	using DevExpress.XtraReports.UserDesigner.Native;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.Configuration;
	using DevExpress.XtraReports.Services;
	using DevExpress.XtraReports.Extensions;
	using DevExpress.XtraReports.Localization;

	public class DataPickerTreeView : TypePickerTreeView {
		Dictionary<Type, int> imageIndices = new Dictionary<Type, int>();
		public DataPickerTreeView(Type type, string noneNodeText)
			: base(type, noneNodeText) {
		}
		/// <summary>
		/// In the returned collection, the none, project objects, instance and type node icons keep
		/// indices 0 to 3 in this order.
		/// </summary>
		protected override object CreateImageList() {
			UniversalImageCollection imageList = new UniversalImageCollection();
			imageList.Add(SvgImageLocator.GetDataPickerImage("NonePickerNode"));
			imageList.Add(SvgImageLocator.GetDataPickerImage("ProjectObjectsPickerNode"));
			imageList.Add(SvgImageLocator.GetDataPickerImage("InstancePickerNode"));
			imageList.Add(SvgImageLocator.GetDataPickerImage("TypePickerNode"));
			imageList.ImageSize = new Size(16, 16);
			return imageList;
		}
		/// <summary>
		/// On a cache miss, gets the type's 16-pixel icon, using the SVG form when there is one,
		/// and appends it to StateImageList. It records Count - 1 as the index: a list holding four
		/// images gives the new type index 4.
		/// </summary>
		int GetImageIndex(Type type) {
			int imageIndex;
			if (!imageIndices.TryGetValue(type, out imageIndex)) {
				IconImage iconImage = IconImageProvider.GetIconImage(type, ImageSize.Size16, true);
				object image = iconImage.IsSvg ? iconImage.SvgImage : (object)iconImage.Image;
				UniversalImageCollection imageList = StateImageList as UniversalImageCollection;
				imageList.Add(image);
				imageIndex = imageList.Count - 1;
				imageIndices.Add(type, imageIndex);
			}
			return imageIndex;
		}
	}
}
