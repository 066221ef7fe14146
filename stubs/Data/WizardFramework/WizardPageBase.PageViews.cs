/*
 * Stand-in for the wizard framework's page presenter: the view a page shows, made from the view
 * type registered for the view contract it asks for.
 */
using System;

namespace DevExpress.Data.WizardFramework {
	public abstract partial class WizardPageBase<TModel> {
		internal Func<Type, Type> PageViewTypes { get; set; }
		protected TView CreatePageView<TView>() where TView : class {
			Type viewType = PageViewTypes != null ? PageViewTypes(typeof(TView)) : null;
			if(viewType == null)
				throw new InvalidOperationException("No view is registered for " + typeof(TView).Name + ".");
			return (TView)Activator.CreateInstance(viewType);
		}
	}
}
