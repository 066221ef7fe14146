/*
 * The designer's menu command service as the command layer calls it: a global invocation that
 * hands any number of arguments to the command it finds.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public interface IMenuCommandServiceEx : IMenuCommandService {
		bool GlobalInvoke(CommandID commandID, params object[] args);
	}
}
