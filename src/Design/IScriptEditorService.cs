/*
 * A contract that creates a script editor from a service provider.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IScriptEditorService {
        IScriptEditor CreateEditor(IServiceProvider serviceProvider);
    }
}
