/*
 * Supplies shared design-time images: a lazily built icon collection for code completion and a
 * single validation bitmap. Both are loaded from embedded resources found through LocalResFinder
 * and cached in static fields, so every caller gets the same instances.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	#region DevExpress.XtraReports.Design.XRBitmaps
	public static class XRBitmaps {
		#region bitmap shortcuts
		/// <summary>
		/// Builds the collection on the first read only; later reads return the same cached object.
		/// </summary>
		public static ImageCollection CodeCompletionIcons {
			get {
				if(codeCompletionIcons == null) {
					codeCompletionIcons = GetCodeCompletionIcons();
				}
				return codeCompletionIcons;
			}
		}
		public static Bitmap Validate { get { return validate; } }
		#endregion

		/// <summary>
		/// Appends the images from each resource in a fixed order (class, delegate, enum, event,
		/// field, interface, keyword, method, namespace, property, struct), so their positions in
		/// the collection follow that order; reordering these calls shifts every later position.
		/// </summary>
		private static ImageCollection GetCodeCompletionIcons() {
			ImageCollection imageCollection = ImageCollectionHelper.CreateVoidImageCollection();
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.class.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.delegate.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.enum.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.event.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.field.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.interface.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.keyword.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.method.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.namespace.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.property.png"), LocalResFinder.Assembly);
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, LocalResFinder.GetFullName("Images.CodeCompletion.struct.png"), LocalResFinder.Assembly);
			return imageCollection;
		}

		/// <summary>
		/// Stays null until CodeCompletionIcons is first read.
		/// </summary>
		static ImageCollection codeCompletionIcons = null;
		/// <summary>
		/// Loaded once when the class is first initialized, unlike the icon collection, and
		/// returned as the same instance by Validate.
		/// </summary>
		static Bitmap validate = ResLoaderBase.LoadBitmap("Images.Validate_16x16.png",
			typeof(LocalResFinder), Color.Empty);
	}
	#endregion
}
