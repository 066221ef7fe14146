/*
 * Stand-in for the rich edit control's command factory service.
 */
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services {
	public interface IRichEditCommandFactoryService {
		RichEditCommand CreateCommand(RichEditCommandId id);
	}
}
