/*
 * Handles the sparkline menu commands that add a data source or change the view type, and reports
 * when they are available. ModifiedPropertyName names the property each command changes, and
 * ModifyControl applies the change to each selected XRSparkline.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Sparkline;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Design;

namespace DevExpress.XtraReports.Design.Commands {
    public class SparklineCommandExecutor : ControlCommandExecutor {
        protected override string ModifiedPropertyName { 
            get {
                // Other command IDs map to an empty name.
                if(cmdID == SparklineCommands.AddDataSource)
                    return "DataSource";
                if(cmdID == SparklineCommands.View)
                    return "View";
                return string.Empty; 
            } 
        }
        public SparklineCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
        public void OnCommandStatus(object sender, EventArgs e) {
            var command = (MenuCommand)sender;
            // Enabled only when every selected component is an XRSparkline; an empty selection
            // also passes TrueForAll.
            command.Supported = command.Enabled = GetSelectedComponents().TrueForAll(x => x is XRSparkline);
        }
        protected override void ModifyControl(XRControl xrControl){
            var xrSparkline = xrControl as XRSparkline;
            if(xrSparkline != null) {
                if(cmdID == SparklineCommands.AddDataSource)
                    AddDataSource(xrSparkline);
                else if(cmdID == SparklineCommands.View)
                    xrSparkline.View = SparklineViewBase.CreateView(GetParameter<SparklineViewType>());
            }
        }
        /// <summary>
        /// Delegates to the report-level AddNewDataSource command through the menu command service,
        /// with the sparkline as the command argument, so the wizard's result can be bound to that
        /// sparkline.
        /// </summary>
        void AddDataSource(XRSparkline sparkline){
            var menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
            menuCommandService.GlobalInvoke(ReportCommands.AddNewDataSource,
                 designerHost.GetOwnerWindow(), sparkline);
        }
    }
}
