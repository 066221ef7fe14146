namespace DevExpress.XtraReports.Design {
    using System.Windows.Forms;

    /// <summary>
    /// Provides the ability to handle the anscii characters.
    /// </summary>
    public interface IKeyTarget {
        void HandleKeyPress(object sender, KeyPressEventArgs e);
    }
}
