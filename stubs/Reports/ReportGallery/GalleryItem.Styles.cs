/*
 * Stand-in for the reporting engine's report gallery item: the styles it holds, those made from a
 * style item or from every style item in a folder of styles.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class GalleryItem {
		const string Style = "Style";
		public IEnumerable<XRControlStyle> GetAllStyles(IEnumerable<GalleryItem> items, ReportGalleryExtension extension, IEnumerable components) {
			IEnumerable<XRControlStyle> styles = components != null ? components.OfType<XRControlStyle>() : Enumerable.Empty<XRControlStyle>();
			if(!IsContainer)
				return styles;
			return GetNestedItems(items).Where(x => x.ItemKind == Style).SelectMany(x => (extension.CreateComponent(x) as IEnumerable).OfType<XRControlStyle>());
		}
	}
}
