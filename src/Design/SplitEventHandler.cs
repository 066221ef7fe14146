/*
 * A handler signature for events that carry split event arguments.
 */
namespace DevExpress.XtraReports.Design {
    public delegate void SplitEventHandler(object sender, SplitEventArgs e);
}
