/*
 * Stand-in for the data layer's parameter contract: a named, typed value.
 */
using System;

namespace DevExpress.Data {
	public interface IParameter {
		string Name { get; set; }
		Type Type { get; }
		object Value { get; set; }
	}
}
