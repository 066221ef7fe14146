namespace DevExpress.XtraReports.Design.Commands {
    using System.ComponentModel.Design;

    public enum Priority {
        Low, High
    }
    public delegate void ReportCommandEventHandler(object sender, ReportCommandEventArgs e);
}
