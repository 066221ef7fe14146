/*
 * Runs the report wizard over a data source the caller already has. The client therefore gets no
 * data-access services, and the model is seeded from the given object and the report's DataMember.
 * With master-detail settings the model receives the source itself or its SQL result set;
 * otherwise it receives a column-only schema built from the source's displayed properties.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using DevExpress.Data.Browsing;
    using DevExpress.DataAccess.Native.Data;
    using DevExpress.DataAccess.Native.Sql;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Model;
    using DevExpress.Xpo.DB;
    using DevExpress.XtraReports.Native.Data;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel;

    public class XtraReportModelUIWithDataSource<TWizardModel> : XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
        object dataSource;
        string dataMember;

        public XtraReportModelUIWithDataSource(IServiceProvider serviceProvider, object dataSource, XtraReport report) : base(serviceProvider, report) {
            this.dataSource = dataSource;
            // The member is read once here, so the report must be non-null, and later changes to
            // its DataMember are not seen.
            dataMember = report.DataMember;
        }

        protected override DataSourceWizardRunnerBase<TWizardModel> CreateRunner(IWizardRunnerContext wizardRunnerContext) {
            return new LayoutWizardRunner<TWizardModel>(wizardRunnerContext);
        }

        protected override XtraReportWizardClient<TWizardModel> CreateClient() {
            return new XtraReportWizardClient<TWizardModel>(null, null, null, null, null, null);
        }

        protected override void InitializeReportModel(TWizardModel model) {
            base.InitializeReportModel(model);
            if(ReportWizardSettings.UseMasterDetailReportWizard) {
                if(dataSource is SqlDataSource) {
                    // A SqlDataSource contributes only its ResultSet as the schema, marked with
                    // the Xpo data source type.
                    model.DataSchema = ((SqlDataSource)dataSource).ResultSet;
                    model.DataSourceType = DataSourceType.Xpo;
                }
                else {
                    model.RealDataSource = dataSource;
                }
            } else {
                model.DataSchema = CreateDataSchema(dataSource, dataMember);
            }
            // Set in every branch, including when dataSource is null.
            model.RealDataMember = dataMember;
        }

        static object CreateDataSchema(object dataSource, string dataMember) {
            if(dataSource == null)
                return null;
            using(XRDataContext dataContext = new XRDataContext(null, true)) {
                var dataSourceListSource = dataSource as System.ComponentModel.IListSource;
                // A list source that holds a collection of lists, with no member named, yields no
                // descriptors, so the schema ends up with no columns.
                var descriptors = dataSourceListSource != null && dataSourceListSource.ContainsListCollection && string.IsNullOrEmpty(dataMember) ? null : new DataContextUtils(dataContext).GetDisplayedProperties(dataSource, dataMember, null);
                // Built with zero rows, so the view carries only column descriptors.
                var schema = new DataView(new SelectStatementResultRow[0]);
                if(descriptors != null)
                    foreach(PropertyDescriptor descriptor in descriptors)
                        schema.ColumnDescriptors.Add(descriptor);
                return schema;
            }
        }
    }
}
