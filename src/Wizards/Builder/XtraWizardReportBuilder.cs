/*
 * Rebuilds a report from a wizard model inside a form designer host, then registers what the build
 * produced with the host's container. Build raises a component-changing notice, locks change
 * notifications and suspends the root designer's layout. It then clears the report and runs the
 * base wizard build, which calls the Before/After hooks for each report kind. Most Before hooks
 * bind the report or a control to the wizard's data source, and most After hooks register styles
 * or components with the container. Notifications are unlocked afterward, and a component-changed
 * notice is raised.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards.Templates;
using Ver = DevExpress.XtraReports.Native;
using System.Linq;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.Data;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Wizards.Builder {
    public class XtraWizardReportBuilder : WizardReportBuilder {
        IDesignerHost DesignerHost { get; }
        IComponentChangeService ComponentChangeService { get; }
        object DataSource { get; }
        string DataMember { get; }
        /// <summary>
        /// The component factory and false flag go to the base builder; the change service is read
        /// from the same host that later receives styles, components and the data source.
        /// </summary>
        public XtraWizardReportBuilder(IDesignerHost designerHost, object dataSource, string dataMember) : base(CreateDefaultComponentFactory, false) {
            ComponentChangeService = designerHost.GetService<IComponentChangeService>();
            DesignerHost = designerHost;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        protected override void BeforeBuildLabelReport(XtraReport report, ReportModel model) {
            AssignContainerDataSource(report, model);
        }
        protected override void BeforeBuildVerticalReport(XtraReport report, ReportModel model) {
            AssignContainerDataSource(report, model);
        }
        protected override void AfterBuildVerticalReport(XtraReport report) {
            AddReportStylesToContainer(report);
        }
        protected override void BeforeBuildStandardReport(XtraReport report, ReportModel model) {
            AssignContainerDataSource(report, model);
        }
        protected override void AfterBuildStandardReport(XtraReport report) {
            AddReportStylesToContainer(report);
        }
        /// <summary>
        /// DataMember is set even when DataSource is null, so the report keeps its own data source
        /// but still gets the wizard's member. Destroying the existing band controls through the
        /// host is best-effort: any exception is swallowed and the template build continues.
        /// </summary>
        protected override void BeforeBuildTemplateReport(XtraReport report, ReportModel model) {
            if(DataSource != null)
                report.DataSource = DataSource;
            report.DataMember = DataMember;
            try {
                ControlDestroyer.Destroy(report.Bands, DesignerHost);
            }
            catch {
            }
        }
        protected override void AfterBuildTemplateReport(XtraReport report) {
            PerformAfterBuildTemplateReport(report);
        }
        /// <summary>
        /// Each component found in the built report is added to the host container under a name
        /// from ComponentLoadHelper. An exception ends the loop silently, so components added
        /// before it stay registered.
        /// </summary>
        void PerformAfterBuildTemplateReport(XtraReport report) {
            try {
                var components = new VsComponentLoadHelper().GetComponentsFromReport(report);
                foreach(var item in components) {
                    string name = ComponentLoadHelper.GetComponentName(item.Key, item.Value, DesignerHost);
                    DesignerHost.Container.Add(item.Key, name);
                }
            }
            catch {
            }
        }
        protected override void AfterBuildCrossTabReport(DevExpress.XtraReports.UI.XtraReport report, ReportModel model) {
            XRCrossTab crossTab = report.AllControls<XRCrossTab>().FirstOrDefault();
            if (crossTab != null) {
                AssignCrossTabDataSource(report, crossTab, model);
                AddCrossTabStylesToContainer(crossTab);
            }
        }
		/// <summary>
		/// A data source supplied to this builder goes straight to the cross tab. Otherwise, when
		/// the report itself has a data source, it and its member move to the cross tab, and the
		/// report is left with null and an empty member. Then only the cross tab carries the
		/// binding.
		/// </summary>
		void AssignCrossTabDataSource(XtraReport report, XRCrossTab crossTab, ReportModel model) {
			if (DataSource != null) {
				AssignContainerDataSource(crossTab, model);
				return;
			}
			if (report.DataSource == null)
				return;
			crossTab.DataSource = report.DataSource;
			crossTab.DataMember = report.DataMember;
			report.DataSource = null;
			report.DataMember = string.Empty;
		}
        void AddCrossTabStylesToContainer(XRCrossTab crossTab) {
            crossTab.AllStyles.ForEach(x => DesignerHost.Container.Add(x, x.Name));
        }
        /// <summary>
        /// Layout resume and unlocking sit in finally, so they run even if clearing or building
        /// throws. OnComponentChanged is placed after the finally, so a thrown exception skips it.
        /// The font is reset after base.Build, so the built report always ends with the default
        /// font.
        /// </summary>
        public override void Build(XtraReport report, ReportModel model) {
            var designer = DesignerHost.GetDesigner(DesignerHost.RootComponent) as ReportDesignerBase;
            ComponentChangeService.OnComponentChanging(report, null);
            DesignerHostHelper.LockComponentChanged(DesignerHost);
            try {
                designer?.SuspendLayout();
                ReportDesignerBase.ClearReport(report, DesignerHost);
                base.Build(report, model);
                report.Font = DefaultReportHelper.DefaultFont;
                DesignToolHelper.AddReportComponents(report, DesignerHost, null);
            } finally {
                designer?.ResumeLayout();
                DesignerHostHelper.UnlockComponentChanged(DesignerHost);
            }
            ComponentChangeService.OnComponentChanged(report, null, null, null);
        }

        /// <summary>
        /// A null DataSource leaves the container's binding untouched. The data source is
        /// registered with the host only when it is an IComponent and the model is an
        /// IDataSourceModel. It is then registered under the model's DataSourceName.
        /// </summary>
        void AssignContainerDataSource(IDataContainer dataContainer, ReportModel model) {
            if(DataSource == null) return;
            dataContainer.DataSource = DataSource;
            dataContainer.DataMember = DataMember;
            var component = DataSource as IComponent;
            var sourceModel = model as IDataSourceModel; 
            if(component != null && sourceModel != null)
                DesignerHost.AddToContainer(component, sourceModel.DataSourceName, false);
        }

        /// <summary>
        /// Each style is added in its own try, so one failing Add skips only that style and the
        /// rest are still registered.
        /// </summary>
        void AddReportStylesToContainer(XtraReport report) {
            foreach(XRControlStyle item in report.StyleSheet) {
                try {
                    DesignerHost.Container.Add(item, item.Name);
                }
                catch {
                }
            }
        }
        /// <summary>
        /// The band view is refreshed only when the host provides IBandViewInfoService; otherwise
        /// the build finishes without a view update.
        /// </summary>
        protected override void AfterBuild(XtraReport report, ReportModel model) {
            base.AfterBuild(report, model);
            UpdateView();
        }
        void UpdateView() {
            var service = DesignerHost.GetService<IBandViewInfoService>();
            if(service != null)
                service.UpdateView();
        }
    }
}
