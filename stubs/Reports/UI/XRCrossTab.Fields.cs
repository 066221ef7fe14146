/*
 * Stand-in for the reporting engine's cross tab: its data, column and row fields, edited in the
 * designer by the project's cross-tab field collection editor, and the modifier that changes them.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		const string FieldCollectionEditor = "DevExpress.XtraReports.Design.CrossTabFieldCollectionEditor, Designer";
		readonly CrossTabFieldCollection<CrossTabDataField> dataFields = new CrossTabFieldCollection<CrossTabDataField>();
		readonly CrossTabFieldCollection<CrossTabColumnField> columnFields = new CrossTabFieldCollection<CrossTabColumnField>();
		readonly CrossTabFieldCollection<CrossTabRowField> rowFields = new CrossTabFieldCollection<CrossTabRowField>();
		CrossTabModifier modifier;
		[Editor(FieldCollectionEditor, typeof(UITypeEditor))]
		public CrossTabFieldCollection<CrossTabDataField> DataFields { get { return dataFields; } }
		[Editor(FieldCollectionEditor, typeof(UITypeEditor))]
		public CrossTabFieldCollection<CrossTabColumnField> ColumnFields { get { return columnFields; } }
		[Editor(FieldCollectionEditor, typeof(UITypeEditor))]
		public CrossTabFieldCollection<CrossTabRowField> RowFields { get { return rowFields; } }
		[Browsable(false)]
		public CrossTabModifier Modifier { get { return modifier ?? (modifier = new CrossTabModifier(this)); } set { modifier = value; } }
	}
}
