/*
 * Stand-in for the UI-control suite's list of images that may be bitmaps or vector images; a
 * vector image is given as a bitmap of its size.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public partial class UniversalImageCollection {
		readonly List<object> images = new List<object>();
		public int Count { get { return images.Count; } }
		public object this[int index] { get { return images[index]; } }
		public void Add(object image) {
			images.Add(image);
		}
		public Image GetImage(int index) {
			if(index < 0 || index >= images.Count)
				return null;
			SvgImage svgImage = images[index] as SvgImage;
			return svgImage != null ? ImageHelper.CreateImageFromSvgImage(svgImage, new Size(16, 16)) : (Image)images[index];
		}
	}
}
