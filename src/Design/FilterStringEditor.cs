/*
 * Opens the filter-string dialog for a report or a cross tab and returns the new filter text. It
 * returns the old text when the dialog is cancelled or no service provider is given. Both editors
 * build a helper from the root report and let it run the dialog against the target's data source
 * and data member. They then take the parameters the user created in the dialog and add them to
 * the target's parameter collection through ParameterEditorHelper.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.DataAccess.Native;
using DevExpress.XtraReports.Design.FilterString;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class FilterStringEditor : FilterStringEditorBase {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
            if(provider == null) return objValue;
            var reportBase = (XtraReportBase)context.Instance;
            var editorHelper = new ReportFilterStringEditorHelper(provider, reportBase.RootReport, reportBase.RootReport);
            if(editorHelper.EditFilterString(ReportHelper.GetEffectiveDataSource(reportBase), reportBase.DataMember, reportBase.RootReport, (string)objValue) == DialogResult.Cancel) return objValue;
            // Only Parameter instances are kept; anything else in NewParameters is dropped before
            // adding.
            var parameters = editorHelper.NewParameters.OfType<Parameter>().ToArray();
            AddParameters(provider, reportBase.RootReport, parameters);
            return editorHelper.NewFilterString;
        }
        static void AddParameters(IServiceProvider provider, XtraReport report, Parameter[] parameters) {
            if(Enumerable.Count(parameters) == 0) return;
            // The container receives every parameter yielded by AllParameters, while the
            // Parameters collection itself gets only the top-level array.
            var allParameters = Enumerable.SelectMany(parameters, x => x.AllParameters());
            new ParameterEditorHelper(provider).AddToContainer(allParameters, report, "Parameters", () => report.Parameters.AddRange(parameters));
        }
    }
    public class CrossTabFilterStringEditor : FilterStringEditorBase {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
            if(provider == null) return objValue;
            var crossTab = (XRCrossTab)context.Instance;
            var editorHelper = new ControlFilterStringEditorHelper(provider, crossTab.RootReport, crossTab.RootReport, crossTab);
            // Unlike the report editor, this one offers the cross tab's own Parameters to the
            // filter. New parameters are XRControlParameter items added to the cross tab, not to
            // the report.
            if(editorHelper.EditFilterString(crossTab.DataSource, crossTab.DataMember, new ParameterSupplier(crossTab.Parameters), (string)objValue) == DialogResult.Cancel) return objValue;

            var parameters = editorHelper.NewParameters.OfType<XRControlParameter>().ToArray();
            if(Enumerable.Count(parameters) != 0)
                new ParameterEditorHelper(provider).ModifyComponent(crossTab, "Parameters", () => crossTab.Parameters.AddRange(parameters));

            return editorHelper.NewFilterString;
        }
    }
}
