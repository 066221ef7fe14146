/*
 * Stand-in for the UI utilities' string ids.
 */
namespace DevExpress.Utils.UI.Localization {
	public enum UtilsUIStringId {
		MenuItemEditCaption,
		MenuItemShowFavoritesCaption,
		PropertyGridButtonProperties,
		PropertyGridButtonFavoriteProperties,
		PropertyGridButtonExpressionProperties
	}
}
