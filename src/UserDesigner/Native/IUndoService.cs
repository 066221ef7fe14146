/*
 * Undo service that can clear its undo stack.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IUndoService {
		void ClearUndoStack();		
	}
}
