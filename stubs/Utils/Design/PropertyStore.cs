/*
 * Stand-in for the UI suite's store of a designer form's saved layout.
 */
namespace DevExpress.Utils.Design {
	public partial class PropertyStore {
	}
}
