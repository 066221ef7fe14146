/*
 * Stand-in for the reporting engine's group header band: a group band with the fields its group
 * is made by.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand : GroupBand {
		readonly GroupFieldCollection groupFields = new GroupFieldCollection();
		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
		[Editor("DevExpress.XtraReports.Design.GroupFieldCollectionEditor, Designer", typeof(UITypeEditor))]
		public GroupFieldCollection GroupFields { get { return groupFields; } }
	}
}
