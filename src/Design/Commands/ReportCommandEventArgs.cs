/*
 * Event data carrying one report command, together with the handler signature that receives it and
 * a two-level priority enumeration.
 */
namespace DevExpress.XtraReports.Design.Commands {
    using System.ComponentModel.Design;

    public enum Priority {
        Low, High
    }
    public delegate void ReportCommandEventHandler(object sender, ReportCommandEventArgs e);
    public class ReportCommandEventArgs : System.EventArgs {
        public ReportCommandEventArgs(DevExpress.XtraReports.UserDesigner.ReportCommand command) {
            Command = command;
        }
        /// <summary>
        /// This property is set only by the constructor.
        /// </summary>
        public DevExpress.XtraReports.UserDesigner.ReportCommand Command { get; private set; }
    }
}
