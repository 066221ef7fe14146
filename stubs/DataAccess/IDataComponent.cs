/*
 * Stand-in for the data layer's data source component that a report can hold, with its name.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess {
	public interface IDataComponent : IComponent {
		string Name { get; }
	}
}
