/*
 * Toolbox kinds: None, Standard or Custom.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public enum ToolboxType { None, Standard, Custom }
}
