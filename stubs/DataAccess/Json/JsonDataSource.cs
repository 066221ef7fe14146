/*
 * Stand-in for the data layer's data source component over a JSON document: its records, the
 * objects of the document's top-level array (or the one top-level object), are the rows of a table
 * whose columns are the records' fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;

namespace DevExpress.DataAccess.Json {
	public partial class JsonDataSource : Component, IDataComponent, IListSource {
		public string Name { get { return Site != null ? Site.Name : null; } }
		public string Json { get; set; }
		public bool ContainsListCollection { get { return false; } }
		public IList GetList() {
			object root = string.IsNullOrEmpty(Json) ? null : new JavaScriptSerializer().DeserializeObject(Json);
			IDictionary<string, object>[] records = (root as object[] ?? new[] { root }).OfType<IDictionary<string, object>>().ToArray();
			DataTable table = new DataTable();
			foreach(string field in records.SelectMany(record => record.Keys).Distinct())
				table.Columns.Add(field, typeof(object));
			foreach(IDictionary<string, object> record in records)
				table.Rows.Add(table.Columns.Cast<DataColumn>().Select(column => record.TryGetValue(column.ColumnName, out object value) ? value : null).ToArray());
			return ((IListSource)table).GetList();
		}
	}
}
