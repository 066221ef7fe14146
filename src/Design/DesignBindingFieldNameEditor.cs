/*
 * Drop-down list of the fields of the report's data, under the report's data member, that picks
 * the design-time binding of a field; an empty entry picks no field. It starts from a given binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public class DesignBindingFieldNameEditor : ComboBox {
		readonly object dataSource;
		readonly string dataMember;
		/// <summary>
		/// Reads the root report's effective data source and data member once, fills the list, then
		/// selects the entry matching the binding. A missing host or a root that is not a report
		/// leaves the source null, so the list holds only the empty entry.
		/// </summary>
		public DesignBindingFieldNameEditor(IDesignerHost host, DesignBinding binding) {
			Name = "fieldNameEditor";
			DropDownStyle = ComboBoxStyle.DropDownList;
			XtraReportBase report = host != null ? host.RootComponent as XtraReportBase : null;
			dataSource = report != null ? ReportHelper.GetEffectiveDataSource(report) : null;
			dataMember = report != null ? report.DataMember ?? string.Empty : string.Empty;
			// The empty first entry stands for no field and is also the fallback selection.
			Items.Add(string.Empty);
			foreach(string fieldName in GetFieldNames())
				Items.Add(fieldName);
			string current = binding != null ? binding.DataMember ?? string.Empty : string.Empty;
			// Strips the report's member prefix so the binding's member can match a listed field
			// name: with member "Orders" and binding "Orders.Price", current becomes "Price". A
			// member outside that prefix stays as it is and selects the empty entry unless it
			// matches a name.
			if(dataMember.Length > 0 && current.StartsWith(dataMember + "."))
				current = current.Substring(dataMember.Length + 1);
			SelectedItem = Items.Contains(current) ? current : string.Empty;
		}
		public DesignBinding DesignBinding {
			get {
				string fieldName = SelectedItem as string;
				if(string.IsNullOrEmpty(fieldName))
					return new DesignBinding(dataSource, string.Empty);
				// Rebuilds the full path from the selected name, the reverse of the stripping in
				// the constructor: "Price" under "Orders" gives "Orders.Price". The empty entry
				// gives an empty member on the same source.
				return new DesignBinding(dataSource, dataMember.Length > 0 ? dataMember + "." + fieldName : fieldName);
			}
		}
		IEnumerable<string> GetFieldNames() {
			if(dataSource == null)
				yield break;
			List<PropertyDescriptor> path = new List<PropertyDescriptor>();
			// Walks the dot-separated member one level at a time, looking up each name
			// case-sensitively among the item properties of the list reached so far. Any unknown
			// level yields no fields.
			foreach(string member in dataMember.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries)) {
				PropertyDescriptor list = ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()).Find(member, false);
				if(list == null)
					yield break;
				path.Add(list);
			}
			// Lists only properties that are not lists, so nested collections never appear as
			// fields.
			foreach(PropertyDescriptor property in ListBindingHelper.GetListItemProperties(dataSource, path.ToArray()))
				if(!typeof(IList).IsAssignableFrom(property.PropertyType))
					yield return property.Name;
		}
	}
}
