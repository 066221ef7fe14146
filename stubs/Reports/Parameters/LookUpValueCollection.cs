/*
 * Stand-in for the reporting engine's list of a parameter's look-up values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class LookUpValueCollection : Collection<LookUpValue> {
		public void AddRange(IEnumerable<LookUpValue> values) {
			foreach(LookUpValue value in values)
				Add(value);
		}
	}
}
