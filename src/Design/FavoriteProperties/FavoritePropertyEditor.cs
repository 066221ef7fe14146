/*
 * Runs the modal dialog for choosing favorite properties per component type. The tree lists the
 * types of the designer's components and starts on the primary selection's type. For each selected
 * type a property presenter is built once, cached by type name and seeded from saved favorites or
 * else from the favorite property service. On OK every presenter touched during the session writes
 * its choice back, the set is saved, the service is reset and the property grid reloads its rows;
 * otherwise nothing is stored.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.FavoriteProperties;
using DevExpress.XtraReports.Services;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraVerticalGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Drawing.Drawing2D;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Serializing;

namespace DevExpress.XtraReports.Design.FavoriteProperties {
	class FavoritePropertyEditor {
		#region members
		TreeListController controller;
		FavoritePropertyEditorForm form;
		IServiceProvider serviceProvider;
		DescriptionSet descriptions;
		/// <summary>
		/// One sample component per type, built lazily from the designer host and left empty when
		/// no host is available.
		/// </summary>
		Dictionary<Type, object> components;
		/// <summary>
		/// Presenters outlive selection changes, so edits made for a type are kept until the dialog
		/// closes.
		/// </summary>
		readonly Dictionary<string, PropertyPresenter> presenters = new Dictionary<string, PropertyPresenter>();
		#endregion //members
		#region properties
		static Extensions.FavoritePropertyExtension Extension { get { return Extensions.FavoritePropertyExtension.Instance; } }
		Dictionary<Type, object> Components {
			get {
				if(components == null) {
					IDesignerHost designerHost = serviceProvider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					components = (designerHost != null) ? GetComponents(designerHost.Container.Components) : new Dictionary<Type, object>();
				}
				return components;
			}
		}
		#endregion //properties
		public FavoritePropertyEditor(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
			// Starts from an empty set when no saved favorites can be loaded.
			if(!Extensions.FavoritePropertyExtension.Instance.TryLoadProperties(out descriptions))
				descriptions = new DescriptionSet();
		}
		public void EditProperties(IWin32Window owner) {
			// The form is also held in a field so OnSelectionChanged can push presenters into it
			// while the dialog is open.
			using(FavoritePropertyEditorForm form = this.form = new FavoritePropertyEditorForm(serviceProvider)) {
				controller = new TreeListController(form.TreeList, this.Components.Keys.ToArray());
				ISelectionService selectionService = serviceProvider.GetService(typeof(ISelectionService)) as ISelectionService;
				if(selectionService != null)
					controller.InitialType = GetComponentType(selectionService.PrimarySelection);
				controller.SelectionChanged += new EventHandler(OnSelectionChanged);
				if(DialogResult.OK == form.ShowDialog(owner)) {
					// Only types selected at least once have presenters, so all other types keep
					// their stored favorites.
					foreach(PropertyPresenter presnter in presenters.Values) {
						descriptions.SetProperties(presnter.ComponentType.Name, presnter.GetProperties(true));
					}
					Extensions.FavoritePropertyExtension.Instance.SaveProperties(descriptions);
					IFavoritePropertyService favoritePropertyService = serviceProvider.GetService(typeof(IFavoritePropertyService)) as IFavoritePropertyService;
					if(favoritePropertyService != null)
						favoritePropertyService.Reset();
					// The grid reloads only when the service is the concrete PropertyGridService
					// and has a grid attached.
					PropertyGridService controller = serviceProvider.GetService(typeof(IPropertyGridService)) as PropertyGridService;
					if(controller != null && controller.PropertyGrid != null)
						((VGridControlBase)controller.PropertyGrid).RetrieveFields();
				}
			}
		}
		Dictionary<Type, object> GetComponents(ComponentCollection components) {
			Dictionary<Type, object> res = new Dictionary<Type, object>();
			foreach(object component in components) {
				Type compType = GetComponentType(component);
				if(compType != null)
					res[compType] = component;
			}
			return res;
		}
		static Type GetComponentType(object comp) {
			return comp == null ? null : Extension.FindComponentType(comp.GetType());
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			// Types yielding no presenter are dropped, so the form only receives presenters it can
			// show.
			form.EditValue = controller.Selection.Select(x => GetPropertyPresenter(x.ComponentType)).Where(x => x != null).ToArray();
		}
		PropertyPresenter GetPropertyPresenter(Type componentType) {
			PropertyPresenter ppc = null;
			string key = componentType.Name;
			object comp;
			// A presenter is created only on the first request for a type and only if a component
			// of that type exists; otherwise the cached one or null is returned.
			if(!presenters.TryGetValue(key, out ppc) && Components.TryGetValue(componentType, out comp)) {
				string[] properties;
				// Saved favorites take precedence; the service supplies properties only for types
				// never saved, and properties stays null when neither applies.
				if(!descriptions.TryGetProperties(key, out properties)) {
					IFavoritePropertyService fps = serviceProvider.GetService(typeof(IFavoritePropertyService)) as IFavoritePropertyService;
					if(fps != null)
						properties = fps.GetProperties(comp);
				}
				ppc = new PropertyPresenter(componentType, TypeDescriptor.GetProperties(comp), properties);
				presenters.Add(key, ppc);
			}
			return ppc;
		}
	}
}
