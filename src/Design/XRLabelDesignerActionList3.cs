/*
 * Smart-tag action list with layout toggles for a label: AutoWidth, CanGrow, CanShrink, Multiline
 * and WordWrap. Each property reads the label directly and writes through SetPropertyValue using
 * the label's own property name, so the action-list names Grow and Shrink map to CanGrow and
 * CanShrink. No items are added during inplace editing. Subclasses can drop AutoWidth by
 * overriding ShouldAddAutoWidthProperty, and can swap the Grow/Shrink converters by overriding
 * those properties.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Utils.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class XRLabelDesignerActionList3 : XRControlBaseDesignerActionList {
		/// <summary>
		/// XRTableCellDesignerActionList overrides this to false.
		/// </summary>
		protected virtual bool ShouldAddAutoWidthProperty { get { return true; } }
		public bool AutoWidth {
			get { return ((XRLabel)base.Component).AutoWidth; }
			set { SetPropertyValue("AutoWidth", value); }
		}
		[TypeConverter(typeof(CanGrowCanShrinkConverter))]
		public virtual bool Shrink {
			// The cast to XRLabel throws if the component is not one, even though only XRControl
			// members are read here.
			get { return ((XRControl)(XRLabel)base.Component).CanShrink; }
			set { SetPropertyValue("CanShrink", value); }
		}
		[TypeConverter(typeof(CanGrowCanShrinkConverter))]
		public virtual bool Grow {
			get { return ((XRControl)(XRLabel)base.Component).CanGrow; }
			set { SetPropertyValue("CanGrow", value); }
		}
		public bool Multiline {
			get { return ((XRLabel)base.Component).Multiline; }
			set { SetPropertyValue("Multiline", value); }
		}
		public bool WordWrap {
			get { return ((XRControl)(XRLabel)base.Component).WordWrap; }
			set { SetPropertyValue("WordWrap", value); }
		}
		public XRLabelDesignerActionList3(XRTextControlDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// During inplace editing the list stays empty.
			if(!base.IsInplaceEditingMode) {
				if(ShouldAddAutoWidthProperty)
					AddPropertyItem(actionItems, "AutoWidth", "AutoWidth");
				AddPropertyItem(actionItems, "Grow", "CanGrow");
				AddPropertyItem(actionItems, "Shrink", "CanShrink");
				AddPropertyItem(actionItems, "Multiline", "Multiline");
				AddPropertyItem(actionItems, "WordWrap", "WordWrap");
			}
		}
	}
}
