/*
 * Stand-in for the UI suite's converter of an enumeration shown in a property grid.
 */
using System;
using System.ComponentModel;

namespace DevExpress.Utils.Design {
	public partial class EnumTypeConverter : EnumConverter {
		public EnumTypeConverter(Type type) : base(type) {
		}
	}
}
