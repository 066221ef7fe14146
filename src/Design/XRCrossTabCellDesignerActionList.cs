/*
 * Supplies two smart-tag action lists for a cross-tab cell in the report designer. The first
 * exposes field, grouping, summary and text settings, and shows each one only when
 * CrossTabCellExtensions reports that the cell supports it. Field settings are forwarded to the
 * cell's XRCrossTabCellDesigner, while text and format string are written through SetPropertyValue
 * on the cell. The second exposes column and row visibility and column auto-width. Its setters act
 * on a whole column or row through the designer's Modifier, located by the cell's ColumnIndex or
 * RowIndex.
 */
namespace DevExpress.XtraReports.Design {
	#region XRCrossTabCellDesignerActionList
	public class XRCrossTabCellDesignerActionList : XRControlBaseDesignerActionList {
		/// <summary>
		/// Casts the component this list was built for, so the list assumes an XRCrossTabCell and
		/// the cast throws InvalidCastException for anything else.
		/// </summary>
		protected DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell CrossTabCell {
			get { return (DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell)Component; }
		}
		XRCrossTabCellDesigner ControlDesigner {
			get { return (XRCrossTabCellDesigner)base.ControlDesigner; }
		}
		/// <summary>
		/// RefreshProperties.All makes the panel re-read every property after a new field name is
		/// chosen, so the other items show values for the new field.
		/// </summary>
		[
		System.ComponentModel.Editor(typeof(CrossTabFieldNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)
		]
		public string FieldName {
			get { return ControlDesigner.FieldName; }
			set { ControlDesigner.FieldName = value; }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabFieldEnumConverter))
		]
		public DevExpress.XtraReports.UI.XRColumnSortOrder SortOrder {
			get { return ControlDesigner.SortOrder; }
			set { ControlDesigner.SortOrder = value; }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabFieldEnumConverter))
		]
		public DevExpress.XtraReports.UI.CrossTab.GroupInterval GroupInterval {
			get { return ControlDesigner.GroupInterval; }
			set { ControlDesigner.GroupInterval = value; }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabFieldEnumConverter))
		]
		public DevExpress.XtraReports.UI.CrossTab.SummaryType SummaryType {
			get { return ControlDesigner.SummaryType; }
			set { ControlDesigner.SummaryType = value; }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabFieldEnumConverter))
		]
		public DevExpress.XtraReports.UI.CrossTab.SummaryDisplayType SummaryDisplayType {
			get { return ControlDesigner.SummaryDisplayType; }
			set { ControlDesigner.SummaryDisplayType = value; }
		}
		/// <summary>
		/// Reads straight from the cell but writes by property name through SetPropertyValue
		/// instead of assigning CrossTabCell.Text directly.
		/// </summary>
		public string Text {
			get { return CrossTabCell.Text; }
			set { SetPropertyValue("Text", value); }
		}
		[
		System.ComponentModel.Editor(typeof(FormatStringEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string FormatString {
			get { return CrossTabCell.TextFormatString; }
			// The panel's FormatString is stored in the cell's TextFormatString. The value is
			// passed to ValidateFormatString before SetPropertyValue, so the check runs before
			// anything is stored.
			set {
				DevExpress.XtraPrinting.Native.StringHelper.ValidateFormatString(value);
				SetPropertyValue("TextFormatString", value);
			}
		}
		public XRCrossTabCellDesignerActionList(XRCrossTabCellDesigner designer) : base(designer) { }
		/// <summary>
		/// Each CrossTabCellExtensions check gates its own items, so a cell that passes none of
		/// them gets an empty list. SortOrder and GroupInterval share one check and appear
		/// together. FormatString is added with a localized ReportStringId caption instead of
		/// through AddPropertyItem.
		/// </summary>
		protected override void FillActionItemCollection(System.ComponentModel.Design.DesignerActionItemCollection actionItems) {
			if(CrossTabCellExtensions.IsFieldNameSupported(CrossTabCell))
				AddPropertyItem(actionItems, "FieldName", "FieldName");
			if(CrossTabCellExtensions.IsGroupSortSupported(CrossTabCell)) {
				AddPropertyItem(actionItems, "SortOrder", "SortOrder");
				AddPropertyItem(actionItems, "GroupInterval", "GroupInterval");
			}
			if(CrossTabCellExtensions.IsDataCell(CrossTabCell))
				AddPropertyItem(actionItems, "SummaryType", "SummaryType");
			if(CrossTabCellExtensions.IsTextSupported(CrossTabCell))
				AddPropertyItem(actionItems, "Text", "Text");
			if(CrossTabCellExtensions.IsTextFormatStringSupported(CrossTabCell))
				actionItems.Add(CreatePropertyItem("FormatString", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_FormatString));
		}
	}
	#endregion

	public class XRCrossTabCellDesignerActionList2 : XRControlBaseDesignerActionList {
		protected DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell Cell {
			get { return (DevExpress.XtraReports.UI.CrossTab.XRCrossTabCell)Component; }
		}
		protected XRCrossTabCellDesigner ControlDesigner {
			get { return (XRCrossTabCellDesigner)base.ControlDesigner; }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabColumnVisibleTypeConverter))
		]
		public bool ColumnVisible {
			get { return Cell.ColumnVisible; }
			// Visibility belongs to the whole column, so the setter calls the Modifier with the
			// cell's ColumnIndex rather than setting ColumnVisible on this cell. RowVisible below
			// does the same with RowIndex.
			set { ControlDesigner.Modifier.SetColumnVisibility(Cell.ColumnIndex, value); }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabRowVisibleTypeConverter))
		]
		public bool RowVisible {
			get { return Cell.RowVisible; }
			set { ControlDesigner.Modifier.SetRowVisibility(Cell.RowIndex, value); }
		}
		[
		System.ComponentModel.TypeConverter(typeof(CrossTabColumnAutoWidthModeTypeConverter))
		]
		public DevExpress.XtraReports.UI.AutoSizeMode ColumnAutoWidthMode {
			get { return Cell.ColumnAutoWidthMode; }
			set { ControlDesigner.Modifier.SetColumnAutoWidthMode(Cell.ColumnIndex, value); }
		}
		public XRCrossTabCellDesignerActionList2(XRCrossTabCellDesigner designer) : base(designer) { }
		/// <summary>
		/// Adds all three items without conditions, in the order auto-width, column visibility, row
		/// visibility. In the first list, by contrast, the items depend on the cell's capabilities.
		/// </summary>
		protected override void FillActionItemCollection(System.ComponentModel.Design.DesignerActionItemCollection actionItems) {
			AddPropertyItem(actionItems, "ColumnAutoWidthMode", "ColumnAutoWidthMode");
			AddPropertyItem(actionItems, "ColumnVisible", "ColumnVisible");
			AddPropertyItem(actionItems, "RowVisible", "RowVisible");
		}
	}
}
