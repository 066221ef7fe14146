/*
 * Stand-in for the printing library's shape factory: the ids of the shapes it makes, in order.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Shape.Native {
	public static partial class ShapeFactory {
		public static ShapeId[] ShapeNamesIds { get { return (ShapeId[])Enum.GetValues(typeof(ShapeId)); } }
	}
}
