/*
 * Stand-in for the UI-control suite's ids of the skin parts of each product.
 */
namespace DevExpress.Skins {
	public enum SkinProductId {
		Common,
		Printing,
		Reports,
	}
}
