/*
 * Stand-in for the rich edit document model: the flags of the changes made since the deferred
 * events were last raised.
 */
namespace DevExpress.XtraRichEdit.Model {
	public partial class DocumentModel {
		public DocumentModelChangeActions DeferredChangeActions { get; set; }
	}
}
