/*
 * Provides the smart-tag action lists for a cross-tab control in the report designer: filter,
 * print options, layout options and a verb list. Each property reads its current value from the
 * cross tab, from its PrintOptions or from the designer's LayoutOptions wrapper. Each writes back
 * through SetPropertyValue by property name, so names passed as strings must match real properties
 * on the target. The filter, print and layout lists call the base FillActionItemCollection first.
 * The verb list skips the base and offers a revert-to-pivot-grid command only when the cross tab
 * holds a stored pivot grid layout.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.XtraReports.Design.CrossTab;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design {
	#region XRCrossTabFilterDesignerActionList
	public class XRCrossTabFilterDesignerActionList : XRComponentDesignerActionList {
		DevExpress.XtraReports.UI.XRCrossTab XRCrossTab {
			get { return (DevExpress.XtraReports.UI.XRCrossTab)Component; }
		}
		[
		TypeConverter(typeof(TextPropertyTypeConverter)),
		Editor(typeof(CrossTabFilterStringEditor), typeof(UITypeEditor))
		]
		public string FilterString {
			get { return XRCrossTab.FilterString; }
			set { SetPropertyValue("FilterString", value); }
		}
		[
		Editor(typeof(XRControlParameterCollectionEditor), typeof(UITypeEditor))
		]
		public XRControlParameterCollection FilterParameters {
			// Has no setter: the collection object itself is edited through
			// XRControlParameterCollectionEditor. The item is given the name "Parameters" instead
			// of the member name.
			get { return XRCrossTab.Parameters; }
		}
		public XRCrossTabFilterDesignerActionList(XRCrossTabDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			base.FillActionItemCollection(actionItems);
			AddPropertyItem(actionItems, "FilterString", "FilterString");
			AddPropertyItem(actionItems, "FilterParameters", "Parameters");
		}
	}
	#endregion
	#region CrossTabPrintOptionsDesignerActionList
	public class CrossTabPrintOptionsDesignerActionList : XRComponentDesignerActionList {
		DevExpress.XtraReports.UI.XRCrossTab CrossTab {
			get { return (DevExpress.XtraReports.UI.XRCrossTab)Component; }
		}
		CrossTabPrintOptions Options {
			get { return CrossTab?.PrintOptions; }
		}
		/// <summary>
		/// All properties are refreshed after a layout change because the RepeatColumnHeaders
		/// converter below decides from PrintLayout whether its value can be converted.
		/// </summary>
		[
		RefreshProperties(RefreshProperties.All)
		]
		public PrintLayout PrintLayout {
			get { return Options.PrintLayout; }
			// Options is passed as the target, so these writes change the PrintOptions object
			// rather than a property of the cross tab itself.
			set { SetPropertyValue(Options, "PrintLayout", value); }

		}
		[
		TypeConverter(typeof(ActionListRepeatColumnHeadersConverter))
		]
		public bool RepeatColumnHeaders {
			get { return Options.RepeatColumnHeaders; }
			set { SetPropertyValue(Options, "RepeatColumnHeaders", value); }
		}
		public bool RepeatRowHeaders {
			get { return Options.RepeatRowHeaders; }
			set { SetPropertyValue(Options, "RepeatRowHeaders", value); }
		}
		public CrossTabPrintOptionsDesignerActionList(XRCrossTabDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			base.FillActionItemCollection(actionItems);
			AddPropertyItem(actionItems, "PrintLayout", "PrintLayout");
			AddPropertyItem(actionItems, "RepeatColumnHeaders", "RepeatColumnHeaders");
			AddPropertyItem(actionItems, "RepeatRowHeaders", "RepeatRowHeaders");
		}
		/// <summary>
		/// CanConvert returns true only when the cross tab found through the descriptor context has
		/// print options whose PrintLayout is Tabular. A missing cross tab or missing options
		/// yields false.
		/// </summary>
		class ActionListRepeatColumnHeadersConverter : CanConvertBooleanConverter {
			protected override bool CanConvert(ITypeDescriptorContext context) {
				XRCrossTab crossTab = context.GetControl<XRCrossTab>();
				CrossTabPrintOptions options = crossTab?.PrintOptions;
				return options != null && options.PrintLayout == PrintLayout.Tabular;
			}
		}
	}
	#endregion
	#region CrossTabLayoutOptionsDesignerActionList
	public class CrossTabLayoutOptionsDesignerActionList : XRComponentDesignerActionList {
		/// <summary>
		/// The options come from the designer's LayoutOptionsWrapper rather than from the cross
		/// tab, so the cast requires this list's designer to be an XRCrossTabDesigner.
		/// </summary>
		LayoutOptionsWrapper Options {
			get { return ((XRCrossTabDesigner)designer).LayoutOptions; }
		}
		[
		TypeConverter(typeof(CornerHeaderDisplayModeTypeConverter))
		]
		public CornerHeaderDisplayMode CornerHeaderDisplayMode {
			get { return Options.CornerHeaderDisplayMode; }
			// Writes target wrapper properties whose names end with an underscore, unlike the
			// getters read just above. The strings are matched by name, so renaming a wrapper
			// property breaks the setter without a compile error.
			set { SetPropertyValue(Options, "CornerHeaderDisplayMode_", value); }
		}
		[
		TypeConverter(typeof(DataFieldLayoutTypeConverter))
		]
		public DataFieldLayout DataFieldLayout {
			get { return Options.DataFieldLayout; }
			set { SetPropertyValue(Options, "DataFieldLayout_", value); }
		}
		[
		TypeConverter(typeof(ColumnTotalsPositionTypeConverter))
		]
		public TotalsPosition ColumnTotalsPosition {
			get { return Options.ColumnTotalsPosition; }
			set { SetPropertyValue(Options, "ColumnTotalsPosition_", value); }
		}
		[
		TypeConverter(typeof(RowTotalsPositionTypeConverter))
		]
		public TotalsPosition RowTotalsPosition {
			get { return Options.RowTotalsPosition; }
			set { SetPropertyValue(Options, "RowTotalsPosition_", value); }
		}
		public CrossTabLayoutOptionsDesignerActionList(XRCrossTabDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			base.FillActionItemCollection(actionItems);
			AddPropertyItem(actionItems, "CornerHeaderDisplayMode", "CornerHeaderDisplayMode");
			AddPropertyItem(actionItems, "DataFieldLayout", "DataFieldLayout");
			AddPropertyItem(actionItems, "ColumnTotalsPosition", "ColumnTotalsPosition");
			AddPropertyItem(actionItems, "RowTotalsPosition", "RowTotalsPosition");
		}
	}
	#endregion

	internal class XRCrossTabDesignerVerbActionList : XRComponentDesignerActionList {
		XRCrossTabDesigner Designer {
			get { return (XRCrossTabDesigner)designer; }
		}
		DevExpress.XtraReports.UI.XRCrossTab CrossTab {
			get { return (DevExpress.XtraReports.UI.XRCrossTab)Component; }
		}
		public XRCrossTabDesignerVerbActionList(XRCrossTabDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// The revert item appears only when OriginalPivotGridLayout is neither null nor empty.
			// The final true also lists it as a designer verb. The string "OnRevertToPivotGrid"
			// must match the public method below, because the item invokes it by name.
			if(!string.IsNullOrEmpty(CrossTab.OriginalPivotGridLayout))
				actionItems.Add(new DesignerActionMethodItem(this, "OnRevertToPivotGrid",
					DesignSR.Verb_RevertCrossTabToPivotGrid, string.Empty, string.Empty, true));
		}
		public void OnRevertToPivotGrid() {
			Designer.RevertToPivotGrid();
		}
	}
}
