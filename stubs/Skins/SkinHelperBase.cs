/*
 * Stand-in for the UI-control suite's helper reaching the skin elements of one product part.
 */
using System.Drawing;

namespace DevExpress.Skins {
	public partial class SkinHelperBase {
		readonly SkinProductId product;
		public SkinHelperBase(SkinProductId product) {
			this.product = product;
		}
		public SkinElementInfo GetSkinElementInfo(ISkinProvider provider, string elementName, Rectangle bounds) {
			return new SkinElementInfo(SkinManager.Default.GetSkin(product, provider)[elementName], bounds);
		}
	}
}
