/*
 * Designer for a range boundary parameter. It reports the owning Parameter as its parent component
 * when one exists, and extends the base list of filtered property names.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Design {
	public class RangeBoundaryParameterDesigner : ParameterDesignerBase {
		RangeBoundaryParameter Parameter { get { return (RangeBoundaryParameter)Component; } }
		protected override System.ComponentModel.IComponent ParentComponent { get {
			// Falls back to the base parent when there is no owner value source or it has no
			// Parameter.
			var result = (Parameter?.OwnerValueSource?.Parameter);
			return result ?? base.ParentComponent;
		} }
		protected override void GetFilteredProperties(List<string> names) {
			base.GetFilteredProperties(names);
			if(Parameter != null) {
				// These two names are added only when a component is attached, while
				// ApplicationSettings is always added.
				names.Add("Modifiers");
				names.Add("GenerateMember");
			}
			names.Add("ApplicationSettings");
		}
	}
}
