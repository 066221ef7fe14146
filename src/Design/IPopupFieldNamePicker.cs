/*
 * A disposable picker that is started on a data source, a data member and an initial value. Ending
 * the picker returns a field name.
 */
namespace DevExpress.XtraReports.Design {
    using System;
    using System.Windows.Forms;

    public interface IPopupFieldNamePicker : IDisposable {
        bool IsDisposed { get; }
        int Width { get; set; }
        void Start(IServiceProvider provider, object dataSource, string dataMember, object value, Control containerControl);
        string EndFieldNamePicker();
    }
}
