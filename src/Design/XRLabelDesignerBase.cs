/*
 * Designer base for labels. A newly created label gets Multiline turned on and, unless a subclass
 * turns this off, the default text paddings. When the control has expressions, the Summary
 * descriptor is rebuilt to use DesignSummaryConverter.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class XRLabelDesignerBase : XRTextControlDesigner {
		protected XRLabel Label {
			// Null when the component is not an XRLabel, and InitializeNewComponent would then
			// throw.
			get { return Component as XRLabel; }
		}
		protected virtual bool ShouldApplyDefaultPaddings { get { return true; } }
		public override void InitializeNewComponent(IDictionary defaultValues) {
			// Base initialization runs before the label defaults are set.
			base.InitializeNewComponent(defaultValues);
			Label.Multiline = true;
			if(ShouldApplyDefaultPaddings) {
				Label.Padding = DefaultPaddings.Text;
			}
		}
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			PropertyDescriptor summaryProp = properties["Summary"] as PropertyDescriptor;
			// Nothing changes when there is no Summary property or no expressions.
			if(summaryProp != null)
				if(HasExpressions)
					properties["Summary"] = TypeDescriptor.CreateProperty(summaryProp.ComponentType, summaryProp, new TypeConverterAttribute(typeof(DesignSummaryConverter)));
		}
	}
}
