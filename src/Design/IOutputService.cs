/*
 * A contract that accepts a text string for output.
 */
namespace DevExpress.XtraReports.Design {
    public interface IOutputService {
        void OutputString(string text);
    }
}
