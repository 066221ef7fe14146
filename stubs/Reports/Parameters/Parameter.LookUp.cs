/*
 * Stand-in for the reporting engine's report parameter: the type of its value and the settings
 * of the values it offers.
 */
using System;

using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter {
		LookUpSettings lookUpSettings;
		[TypeConverter(typeof(ParameterTypeConverter))]
		public virtual Type Type { get; set; } = typeof(string);
		public LookUpSettings LookUpSettings {
			get { return lookUpSettings; }
			set {
				lookUpSettings = value;
				if(value != null)
					value.Parameter = this;
			}
		}
	}
}
