/*
 * What the designer's parts ask of the host and its services: the window that owns the dialogs
 * they show, the look and feel those dialogs take, whether the report may be changed at all, and
 * adding a new component to the host's container under a free name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraReports.Design {
	public static partial class DesignerHostExtensions {
		/// <summary>
		/// Asks the UI service for the dialog owner first. Otherwise it uses the form holding the
		/// root designer's default view, and returns null when neither exists.
		/// </summary>
		public static IWin32Window GetOwnerWindow(this IServiceProvider provider) {
			IUIService uiService = provider.GetService(typeof(IUIService)) as IUIService;
			IWin32Window owner = uiService != null ? uiService.GetDialogOwnerWindow() : null;
			if(owner != null)
				return owner;
			IDesignerHost host = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
			IRootDesigner rootDesigner = host != null && host.RootComponent != null ? host.GetDesigner(host.RootComponent) as IRootDesigner : null;
			Control view = rootDesigner != null ? rootDesigner.GetView(ViewTechnology.Default) as Control : null;
			return view != null ? view.FindForm() : null;
		}
		public static UserLookAndFeel GetLookAndFeel(this IServiceProvider provider) {
			// Falls back to the global default look and feel when the host registers none.
			return provider.GetService(typeof(UserLookAndFeel)) as UserLookAndFeel ?? UserLookAndFeel.Default;
		}
		public static bool CanModify(this IDesignerHost host) {
			// Refuses changes while the host is loading or before it has a root component.
			return host != null && !host.Loading && host.RootComponent != null;
		}
		/// <summary>
		/// Each shorter overload passes a null name and/or true for initialization to the full
		/// overload.
		/// </summary>
		public static void AddToContainer(this IDesignerHost host, IComponent component) {
			AddToContainer(host, component, null, true);
		}
		public static void AddToContainer(this IDesignerHost host, IComponent component, bool initializeNewComponent) {
			AddToContainer(host, component, null, initializeNewComponent);
		}
		public static void AddToContainer(this IDesignerHost host, IComponent component, string name) {
			AddToContainer(host, component, name, true);
		}
		public static void AddToContainer(this IDesignerHost host, IComponent component, string name, bool initializeNewComponent) {
			// A component that already has a site is left where it is, so adding it again does
			// nothing.
			if(component.Site != null)
				return;
			// An empty name, or one already used in the container, is replaced by a generated one.
			if(string.IsNullOrEmpty(name) || host.Container.Components[name] != null)
				name = CreateName(host, component.GetType());
			host.Container.Add(component, name);
			// After adding, the component's designer, if it implements IComponentInitializer,
			// applies its new-component setup; passing false skips this.
			if(initializeNewComponent)
				(host.GetDesigner(component) as IComponentInitializer)?.InitializeNewComponent(null);
		}
		static string CreateName(IDesignerHost host, Type type) {
			// Prefers the host's name creation service. Without it, the type name with a lowercase
			// first letter gets the first free number: for XRLabel with xRLabel1 taken, the result
			// is xRLabel2.
			INameCreationService nameService = host.GetService(typeof(INameCreationService)) as INameCreationService;
			if(nameService != null)
				return nameService.CreateName(host.Container, type);
			string baseName = char.ToLower(type.Name[0]) + type.Name.Substring(1);
			int i = 1;
			while(host.Container.Components[baseName + i] != null)
				i++;
			return baseName + i;
		}
	}
}
