/*
 * Checks the right-hand dock panels: the property grid, report explorer, field list and gallery
 * share one strip, each at its own top, and together they fill its height. When one panel is left
 * visible it takes the full height. Hiding all four shrinks the strip to zero width and widens the
 * design panel.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class DockPanelStripTests {
		[Fact]
		public void PanelsOfOneSideShareAStripThatHiddenPanelsLeaveToTheDesignView() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignDockManager dockManager = designer.Tool.DesignForm.DesignDockManager;
				Control[] right = dockManager.GetDesignDockPanels().Where(p => (p.PanelType & (DesignDockPanelType.PropertyGrid | DesignDockPanelType.ReportExplorer | DesignDockPanelType.FieldList | DesignDockPanelType.ReportGallery)) != 0).ToArray();
				Control strip = right[0].Parent;
				Assert.All(right, panel => Assert.Same(strip, panel.Parent));
				// Four distinct tops show that the panels are stacked rather than tabbed over one
				// another.
				Assert.Equal(4, right.Select(panel => panel.Top).Distinct().Count());
				Assert.Equal(strip.ClientSize.Height, right.Sum(panel => panel.Height));
				int designWidth = designer.Panel.Width;
				designer.Tool.DesignForm.SetWindowVisibility(DesignDockPanelType.PropertyGrid | DesignDockPanelType.FieldList | DesignDockPanelType.ReportGallery, false);
				Assert.Equal(strip.ClientSize.Height, right.Single(panel => panel.Visible).Height);
				designer.Tool.DesignForm.SetWindowVisibility(DesignDockPanelType.ReportExplorer, false);
				Assert.Equal(0, strip.Width);
				Assert.True(designer.Panel.Width > designWidth);
			}
		}
	}
}
