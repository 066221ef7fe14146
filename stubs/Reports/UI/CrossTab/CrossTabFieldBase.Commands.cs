/*
 * Stand-in for the reporting engine's kind of field collection a cross-tab field belongs to.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public abstract partial class CrossTabFieldBase {
		public CollectionKind CollectionKind {
			get { return this is CrossTabDataField ? CollectionKind.Data : this is CrossTabRowField ? CollectionKind.Row : CollectionKind.Column; }
		}
	}
}
