/*
 * Stand-in for the reporting engine's range value source: a start and an end boundary parameter
 * owned by the range parameter.
 */
using System;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Parameters {
	[DXDisplayName(typeof(RangeParametersSettings), "Range")]
	public partial class RangeParametersSettings : ValueSourceSettings {
		RangeBoundaryParameter startParameter;
		RangeBoundaryParameter endParameter;
		public RangeParametersSettings() : this(new RangeBoundaryParameter(), new RangeBoundaryParameter()) {
		}
		public RangeParametersSettings(RangeBoundaryParameter startParameter, RangeBoundaryParameter endParameter) {
			StartParameter = startParameter;
			EndParameter = endParameter;
		}
		public RangeBoundaryParameter StartParameter {
			get { return startParameter; }
			set { startParameter = value; if(value != null) value.OwnerValueSource = this; }
		}
		public RangeBoundaryParameter EndParameter {
			get { return endParameter; }
			set { endParameter = value; if(value != null) value.OwnerValueSource = this; }
		}
		public static bool IsSupportedType(Type type) {
			if(type == null)
				return false;
			return type == typeof(DateTime) || type == typeof(int) || type == typeof(long) || type == typeof(short)
				|| type == typeof(float) || type == typeof(double) || type == typeof(decimal);
		}
		public static RangeParametersSettings Create(Parameter owner) {
			string name = owner?.Name ?? string.Empty;
			var settings = new RangeParametersSettings(
				new RangeBoundaryParameter { Name = name + "_Start" },
				new RangeBoundaryParameter { Name = name + "_End" });
			settings.Parameter = owner;
			return settings;
		}
	}
}
