/*
 * The properties of one component type offered in the favorite properties dialog: the browsable
 * properties by name, each marked as a favorite or not, starting from the given favorites.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.Design.FavoriteProperties {
	class PropertyPresenter {
		readonly HashSet<string> favorites;
		public PropertyPresenter(Type componentType, PropertyDescriptorCollection properties, string[] favorites) {
			ComponentType = componentType;
			PropertyNames = properties.Cast<PropertyDescriptor>().Where(x => x.IsBrowsable).Select(x => x.Name).Distinct().OrderBy(x => x).ToArray();
			this.favorites = new HashSet<string>(favorites ?? new string[0]);
		}
		public Type ComponentType { get; }
		public string[] PropertyNames { get; }
		public bool IsFavorite(string propertyName) {
			return favorites.Contains(propertyName);
		}
		public void SetFavorite(string propertyName, bool favorite) {
			if(favorite)
				favorites.Add(propertyName);
			else
				favorites.Remove(propertyName);
		}
		public string[] GetProperties(bool favorite) {
			return PropertyNames.Where(x => IsFavorite(x) == favorite).ToArray();
		}
	}
}
