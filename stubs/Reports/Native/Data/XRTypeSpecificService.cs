/*
 * Stand-in for the reporting engine's service that tells which field types are specific to
 * reports: lists are not shown as plain values.
 */
using System;
using System.Collections;

namespace DevExpress.XtraReports.Native.Data {
	public partial class XRTypeSpecificService {
		public bool IsListType(Type type) {
			return type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type);
		}
	}
}
