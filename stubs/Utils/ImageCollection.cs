/*
 * Stand-in for the UI suite's image collection: images of one size, each under a key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ImageCollection : Component {
		readonly List<Image> images = new List<Image>();
		readonly List<string> keys = new List<string>();
		public Size ImageSize { get; set; } = new Size(16, 16);
		public IList<Image> Images { get { return images; } }
		public void AddImage(Image image, string key) {
			images.Add(image);
			keys.Add(key);
		}
		public void AddImage(Image image) {
			AddImage(image, null);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				foreach(Image image in images)
					image.Dispose();
				images.Clear();
				keys.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
