/*
 * Stand-in for the chart designer's contract of a data field a series can filter on, with the
 * fields nested under it.
 */
using System;

namespace DevExpress.XtraChartsDesignTime.DataProcessing.Filtering {
	public interface IBoundProperty {
		string Name { get; }
		string DisplayName { get; }
		Type Type { get; }
		IBoundPropertyCollection Properties { get; }
	}
}
