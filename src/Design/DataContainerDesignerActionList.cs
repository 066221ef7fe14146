/*
 * Smart-tag list of a data container (a cross tab): its data source and data member.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Exposes the designed component's data source and data member as smart-tag items, each read
	/// and written by property name.
	/// </summary>
	public class DataContainerDesignerActionList : XRComponentDesignerActionList {
		public DataContainerDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		[Editor("DevExpress.XtraReports.Design.DataSourceEditor, Designer", typeof(UITypeEditor))]
		public object DataSource {
			// Reads the value through TypeDescriptor instead of a typed cast, so it comes from
			// whatever property descriptor the component has under that name.
			get { return TypeDescriptor.GetProperties(Component)["DataSource"].GetValue(Component); }
			set { SetPropertyValue("DataSource", value); }
		}
		[Editor(typeof(DataContainerDataMemberEditor), typeof(UITypeEditor))]
		public string DataMember {
			get { return (string)TypeDescriptor.GetProperties(Component)["DataMember"].GetValue(Component); }
			set { SetPropertyValue("DataMember", value); }
		}
		/// <summary>
		/// Adds the two items in this order, each naming the property above that backs it and
		/// giving its display text.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "DataSource", "DataSource");
			AddPropertyItem(actionItems, "DataMember", "DataMember");
		}
	}
}
