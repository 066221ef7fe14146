/*
 * Stand-in for the rich edit control's inner control: it makes the document model and, when the
 * deferred events are raised, hands the pending change flags on to its listeners.
 */
using System;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Internal {
	public partial class InnerRichEditControl {
		DocumentModel documentModel;
		public InnerRichEditControl(IInnerRichEditControlOwner owner) {
			Owner = owner;
		}
		public IInnerRichEditControlOwner Owner { get; private set; }
		public DocumentModel DocumentModel { get { return documentModel ?? (documentModel = CreateDocumentModelCore()); } }
		public event Action<DocumentModelChangeActions> DeferredEventsRaised;
		protected virtual DocumentModel CreateDocumentModelCore() {
			return new DocumentModel();
		}
		public void RaiseDeferredEvents() {
			DocumentModelChangeActions changeActions = DocumentModel.DeferredChangeActions;
			DocumentModel.DeferredChangeActions = DocumentModelChangeActions.None;
			PerformRaiseDeferredEventsCore(changeActions);
		}
		protected virtual void PerformRaiseDeferredEventsCore(DocumentModelChangeActions changeActions) {
			if(changeActions != DocumentModelChangeActions.None)
				DeferredEventsRaised?.Invoke(changeActions);
		}
	}
}
