/*
 * Stand-in for the data layer's data source component over the objects of a type: a list of that
 * type, whose fields are the type's public properties.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding {
	public partial class ObjectDataSource : Component, IDataComponent, IListSource {
		public string Name { get { return Site != null ? Site.Name : null; } }
		public Type ObjectType { get; set; }
		public bool ContainsListCollection { get { return false; } }
		public IList GetList() {
			return Array.CreateInstance(ObjectType ?? typeof(object), 0);
		}
	}
}
