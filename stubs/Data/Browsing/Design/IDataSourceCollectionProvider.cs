/*
 * Stand-in for the data layer's provider of the data sources a designer offers.
 */
using System;

namespace DevExpress.Data.Browsing.Design {
	public interface IDataSourceCollectionProvider {
		object[] GetDataSourceCollection(IServiceProvider serviceProvider);
	}
}
