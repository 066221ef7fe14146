/*
 * Pairs a data field name with the caption shown for it in a list.
 */
namespace DevExpress.XtraReports.Design.Frames {
	class FieldInfo {
		public string Name { get; private set; }
		public string DisplayName { get; private set; }
		public FieldInfo(string name, string displayName) {
			Name = name;
			DisplayName = displayName;
		}
	}
}
