/*
 * A contract for looking up the bounds adapter of a given report control.
 */
namespace DevExpress.XtraReports.Design.Adapters {
    using DevExpress.XtraReports.UI;

    public interface IBoundsAdapterService {
        IBoundsAdapter GetBoundsAdapter(XRControl xrControl);
    }
}
