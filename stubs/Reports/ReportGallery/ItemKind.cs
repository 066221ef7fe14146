/*
 * Stand-in for the reporting engine's kinds of report gallery items: the kinds of the items a
 * gallery holds (reports, bands, controls, styles, components), the kind of the folder each is
 * kept in, and the id of that kind's root folder.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGallery {
	public static partial class ItemKind {
		const string ContainerSuffix = "Container";
		public const string Report = "Report";
		public const string Control = "Control";
		public const string Component = "Component";
		public const string Style = "Style";
		public const string Band = "Band";
		public static readonly string[] Items = { Report, Band, Control, Style, Component };
		public static readonly string[] Containers = { "ReportContainer", "BandContainer", "ControlContainer", "StyleContainer", "ComponentContainer" };
		public static bool TryGetContainerKind(string kind, out string containerKind) {
			containerKind = null;
			if(kind == null)
				return false;
			if(kind.EndsWith(ContainerSuffix))
				containerKind = kind;
			else if(((IList<string>)Items).Contains(kind))
				containerKind = kind + ContainerSuffix;
			return containerKind != null && ((IList<string>)Containers).Contains(containerKind);
		}
		public static string GetContainerID(string kind) {
			string containerKind;
			return TryGetContainerKind(kind, out containerKind) ? containerKind : null;
		}
	}
}
