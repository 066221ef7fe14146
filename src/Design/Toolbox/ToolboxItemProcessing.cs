/*
 * Delegate for toolbox events, taking a sender and ToolboxEventArgs.
 */
namespace DevExpress.XtraReports.Design.Toolbox
{
	public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs e);
}
