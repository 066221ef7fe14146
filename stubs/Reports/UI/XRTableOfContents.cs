/*
 * Stand-in for the reporting engine's table of contents control: its levels, edited in the
 * designer by the project's table-of-contents level collection editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRTableOfContents : XRControl {
		readonly XRTableOfContentsLevelCollection levels = new XRTableOfContentsLevelCollection();
		[Editor("DevExpress.XtraReports.Design.TableOfContentsLevelCollectionEditor, Designer", typeof(UITypeEditor))]
		public XRTableOfContentsLevelCollection Levels { get { return levels; } }
	}
}
