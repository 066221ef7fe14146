/*
 * A handler signature for events that carry mouse wheel zoom arguments.
 */
namespace DevExpress.XtraReports.Design {
    public delegate void MouseWheelZoomEventHandler(object sender, MouseWheelZoomEventArgs e);
}
