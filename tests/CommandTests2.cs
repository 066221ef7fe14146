using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class CommandTests2 {
		static MenuCommand FindCommand(OpenDesigner designer, CommandID id) {
			return designer.Panel.GetService<IMenuCommandService>().FindCommand(id);
		}
		static void Select(OpenDesigner designer, params object[] components) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(components, SelectionTypes.Replace);
		}
		[Fact]
		public void NavigateExpandsTheCollapsedBandsAboveTheControlAndScrollsItIntoView() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				detail.HeightF = 3000;
				designer.Label.TopF = 2900;
				detail.Expanded = false;
				IBandViewInfoService view = (IBandViewInfoService)designer.Host.GetService(typeof(IBandViewInfoService));
				view.InvalidateViewInfo();
				Select(designer, designer.Label);
				MenuCommand navigate = FindCommand(designer, UICommands.NavigateToControl);
				Assert.True(navigate.Enabled);
				navigate.Invoke();
				Assert.True(detail.Expanded);
				Rectangle bounds = Rectangle.Round(view.GetControlClientBounds(designer.Label));
				Assert.True(view.View.ClientRectangle.Contains(bounds), bounds + " outside " + view.View.ClientRectangle);
				Assert.True(((ScrollableControl)view.View).AutoScrollPosition.Y < 0);
				Select(designer, designer.Report);
				Assert.False(navigate.Enabled);
			}
		}
	}
}
