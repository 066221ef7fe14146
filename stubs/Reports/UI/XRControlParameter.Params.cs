/*
 * Stand-in for the reporting engine's parameter that belongs to a control rather than the report.
 */
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlParameter {
		public XRControlParameter() {
		}
		public XRControlParameter(Parameter source) {
			Name = source.Name;
			Description = source.Description;
			Type = source.Type;
			Value = source.Value;
			Visible = source.Visible;
			MultiValue = source.MultiValue;
			AllowNull = source.AllowNull;
			SelectAllValues = source.SelectAllValues;
			ValueSourceSettings = source.ValueSourceSettings;
			foreach(var binding in source.ExpressionBindings)
				ExpressionBindings.Add(new DevExpress.XtraReports.Expressions.BasicExpressionBinding(binding.PropertyName, binding.Expression));
		}
		internal virtual XRControl Owner { get { return null; } }
	}
}
