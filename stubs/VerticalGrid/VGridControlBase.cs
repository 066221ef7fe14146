/*
 * Stand-in for the vertical grid library's base grid: rows built from property descriptors.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class VGridControlBase : Control {
		/// <summary>
		/// Rows here holds property descriptors, unlike the library's grid, whose rows are BaseRow
		/// objects.
		/// </summary>
		readonly List<PropertyDescriptor> rows = new List<PropertyDescriptor>();
		public IList<PropertyDescriptor> Rows { get { return rows; } }
		protected virtual PropertyDescriptorCollection GetRowProperties() {
			return PropertyDescriptorCollection.Empty;
		}
		public virtual void RetrieveFields() {
			rows.Clear();
			foreach(PropertyDescriptor property in GetRowProperties())
				if(property.IsBrowsable)
					rows.Add(property);
			Invalidate();
		}
	}
}
