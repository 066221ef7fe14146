/*
 * Stand-in for the chart designer's contract of a list of data fields a series can filter on.
 */
using System.Collections.Generic;

namespace DevExpress.XtraChartsDesignTime.DataProcessing.Filtering {
	public interface IBoundPropertyCollection : IEnumerable<IBoundProperty> {
	}
}
