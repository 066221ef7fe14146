/*
 * Stand-in for the report gallery's item kinds.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public static partial class ItemKind {
		public const string Report = "Report";
		public const string Control = "Control";
		public const string Component = "Component";
		public const string Style = "Style";
		public const string Band = "Band";
		public static readonly string[] Items = { Report, Control, Component, Style, Band };
	}
}
