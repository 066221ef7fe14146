/*
 * Action list for table cells: the label's layout toggles without AutoWidth. Grow and Shrink are
 * redeclared only to attach the cell-specific CanGrow/CanShrink converter.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class XRTableCellDesignerActionList : XRLabelDesignerActionList3 {
		protected override bool ShouldAddAutoWidthProperty { get { return false; } }
		[TypeConverter(typeof(CellCanGrowCanShrinkConverter))]
		public override bool Grow { get { return base.Grow; } set { base.Grow = value; } }
		[TypeConverter(typeof(CellCanGrowCanShrinkConverter))]
		public override bool Shrink { get { return base.Shrink; } set { base.Shrink = value; } }
		public XRTableCellDesignerActionList(XRTextControlDesigner designer) : base(designer) { }
	}
}
