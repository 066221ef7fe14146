/*
 * Stand-in for the data layer's choice of what a data source wizard edits.
 */
namespace DevExpress.DataAccess.Wizard {
	public enum OperationMode {
		Both, DataOnly, SchemaOnly
	}
}
