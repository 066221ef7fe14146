/*
 * Holds one pivot grid designer flag, which is false unless a caller sets it.
 */
namespace DevExpress.XtraReports.Configuration
{
    public class PivotGridDesignOptions
    {
        public bool ShowLoadXmlDataDesignerTab { get; set; }
    }
}
