/*
 * A handler signature for events that carry bounds event arguments.
 */
namespace DevExpress.XtraReports.Design {
    public delegate void BoundsEventHandler(object sender, BoundsEventArgs e);
}
