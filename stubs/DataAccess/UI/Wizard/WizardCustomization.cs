/*
 * Stand-in for the data layer's wizard customization: the instances the pages resolve, the views
 * registered for pages and the page the wizard starts on.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.DataAccess.UI.Wizard {
	partial class WizardCustomization<TModel> : IWizardCustomization<TModel> {
		readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
		readonly Dictionary<Type, Type> pageViews = new Dictionary<Type, Type>();
		public WizardCustomization(TModel model, Type startPage) {
			Model = model;
			StartPage = startPage;
		}
		public Type StartPage { get; set; }
		public TModel Model { get; private set; }
		public object Resolve(Type type) {
			object instance;
			return instances.TryGetValue(type, out instance) ? instance : null;
		}
		public void RegisterInstance<T>(T instance) {
			instances[typeof(T)] = instance;
		}
		public void RegisterPageView<TView, TViewImplementation>() where TViewImplementation : TView {
			pageViews[typeof(TView)] = typeof(TViewImplementation);
		}
	}
}
