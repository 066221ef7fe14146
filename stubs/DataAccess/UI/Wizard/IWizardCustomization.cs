/*
 * Stand-in for the data layer's hooks through which a caller customizes a wizard before it runs:
 * the instances its pages resolve, the views of its pages and the page it starts on.
 */
using System;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial interface IWizardCustomization<out TModel> {
		Type StartPage { get; set; }
		TModel Model { get; }
		object Resolve(Type type);
		void RegisterInstance<T>(T instance);
		void RegisterPageView<TView, TViewImplementation>() where TViewImplementation : TView;
	}
}
