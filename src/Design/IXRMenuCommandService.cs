/*
 * Menu command service that also shows a designer context menu whose items run its commands.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public interface IXRMenuCommandService : IMenuCommandService {
		void ShowContextMenu(XtraContextMenu menu, int x, int y);
	}
}
