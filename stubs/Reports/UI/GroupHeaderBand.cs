/*
 * Stand-in for the reporting engine's group header band, with the fields it groups rows by,
 * edited in the designer by the project's group field collection editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand : Band {
		readonly GroupFieldCollection groupFields = new GroupFieldCollection();
		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
		[Editor("DevExpress.XtraReports.Design.GroupFieldCollectionEditor, Designer", typeof(UITypeEditor))]
		public GroupFieldCollection GroupFields { get { return groupFields; } }
	}
}
