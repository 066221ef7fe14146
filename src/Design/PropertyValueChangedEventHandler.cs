/*
 * A handler signature for property value change events.
 */
namespace DevExpress.XtraReports.Design {
    public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);
}
