/*
 * Stand-in for the printing library's description of an editor registered for editing fields in
 * the document preview: its name, the text shown for it and its category.
 */
namespace DevExpress.XtraPrinting.Preview {
	public partial class RepositoryItemInfo {
		public RepositoryItemInfo(string name, string displayName, string category) {
			Name = name;
			DisplayName = displayName;
			Category = category;
		}
		public string Name { get; }
		public string DisplayName { get; }
		public string Category { get; }
	}
}
