/*
 * Stand-in for the reporting engine's summary field: a calculated field of a report that is summed
 * over the groups its group fields make, whose group fields the project's summary field group
 * field collection editor edits.
 */
using System.Collections.Generic;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class SummaryField : CalculatedField, IDataContainer {
		readonly List<string> groupFields = new List<string>();
		[System.ComponentModel.Editor("DevExpress.XtraReports.Design.SummaryFieldGroupFieldCollectionEditor, Designer", typeof(UITypeEditor))]
		public IList<string> GroupFields { get { return groupFields; } }
		public object DataAdapter { get; set; }
		public object GetSerializableDataSource() {
			return DataSource;
		}
	}
}
