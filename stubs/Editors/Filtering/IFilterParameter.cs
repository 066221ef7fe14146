/*
 * Stand-in for the filter editor's contract of a parameter it can offer.
 */
using System;

namespace DevExpress.XtraEditors.Filtering {
	public interface IFilterParameter {
		string Name { get; }
		Type Type { get; }
	}
}
