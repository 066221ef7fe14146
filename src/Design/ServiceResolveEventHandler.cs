/*
 * A handler signature that returns an object for service resolve event arguments.
 */
namespace DevExpress.XtraReports.Design {
    public delegate object ServiceResolveEventHandler(object sender, ServiceResolveEventArgs args);
}
