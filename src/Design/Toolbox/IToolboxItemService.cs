/*
 * Service that creates an array of components from a toolbox item inside a designer host.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Toolbox
{
	interface IToolboxItemService
	{
		IComponent[] CreateComponents(ToolboxItem item, IDesignerHost host);
	}
}
