/*
 * Stand-in for the reporting engine's boundary of a range parameter: a parameter that takes its
 * type from the range parameter it belongs to.
 */
using System.ComponentModel;
using System;

namespace DevExpress.XtraReports.Parameters {
	[Designer("DevExpress.XtraReports.Design.RangeBoundaryParameterDesigner, Designer")]
	public partial class RangeBoundaryParameter : Parameter {
		[Browsable(false)]
		public RangeParametersSettings OwnerValueSource { get; internal set; }
		public override Type Type {
			get { return OwnerValueSource?.Parameter?.Type ?? base.Type; }
			set { base.Type = value; }
		}
	}
}
