/*
 * Stand-in for the data layer's wizard customization: the view type registered for a view
 * contract.
 */
using System;

namespace DevExpress.DataAccess.UI.Wizard {
	partial class WizardCustomization<TModel> {
		internal Type GetPageViewType(Type view) {
			Type viewType;
			return pageViews.TryGetValue(view, out viewType) ? viewType : null;
		}
	}
}
