/*
 * Stand-in for an item the expression editor offers: a name, its category and a description.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public partial class ItemInfoBase {
		public ItemInfoBase(string name, string category, string description) {
			Name = name;
			Category = category;
			Description = description;
		}
		public string Name { get; private set; }
		public string Category { get; private set; }
		public string Description { get; private set; }
		public virtual string InsertText { get { return Name; } }
	}
}
