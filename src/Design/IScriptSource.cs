/*
 * A contract for an object whose script language can be read and set.
 */
namespace DevExpress.XtraReports.Design {
    using DevExpress.XtraReports;

    public interface IScriptSource {
        ScriptLanguage ScriptLanguage { get; set; }
    }
}
