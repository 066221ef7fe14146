/*
 * Stand-in for the reporting engine's report parameter: its description and the parameters it
 * stands for in a parameter list (the parameter itself).
 */
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter : IParameter {
		public string Description { get; set; }
	}
}
