/*
 * Stand-in for the reporting engine's favorite-properties service: a component's favorites are
 * those saved for its type, or else its bindable properties; the saved set is read again after
 * Reset.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.FavoriteProperties;

namespace DevExpress.XtraReports.Services {
	public partial class FavoritePropertyService : IFavoritePropertyService {
		DescriptionSet descriptions;
		bool loaded;
		public string[] GetProperties(object component) {
			if(component == null)
				return new string[0];
			if(!loaded) {
				if(!FavoritePropertyExtension.Instance.TryLoadProperties(out descriptions))
					descriptions = null;
				loaded = true;
			}
			string[] properties;
			System.Type type = FavoritePropertyExtension.Instance.FindComponentType(component.GetType()) ?? component.GetType();
			if(descriptions != null && descriptions.TryGetProperties(type.Name, out properties))
				return properties ?? new string[0];
			return TypeDescriptor.GetProperties(component, new System.Attribute[] { BindableAttribute.Yes }).Cast<PropertyDescriptor>().Select(property => property.Name).ToArray();
		}
		public void Reset() {
			loaded = false;
			descriptions = null;
		}
	}
}
