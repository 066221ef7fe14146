/*
 * A summary type converter that behaves like the base XRSummaryConverter in binding mode, which is
 * when bindings are in use or no IDataBindingService is available. Otherwise it hides the Func
 * property and uses shorter display text. ConvertTo saves the mode in isBindingMode and
 * GetDisplayFormat reads it, so the display format depends on ConvertTo having just run for the
 * same context.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    class DesignSummaryConverter : XRSummaryConverter {
        bool isBindingMode;
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            if(IsBindingMode(context))
                return base.GetProperties(context, value, attributes);
            // Outside binding mode, the properties are rebuilt without "Func" and sorted so that
            // "Running" comes first.
            PropertyDescriptor[] properties = base.GetPropertiesCore(attributes).Cast<PropertyDescriptor>().Where(x => x.Name != "Func").ToArray();
            return new PropertyDescriptorCollection(properties).Sort(new string[] { "Running" });
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            isBindingMode = IsBindingMode(context);
            return base.ConvertTo(context, culture, value, destinationType);
        }
        protected override string GetDisplayFormat(bool hasRunning, bool hasFormatString) {
            if(isBindingMode)
                return base.GetDisplayFormat(hasRunning, hasFormatString);
            // Outside binding mode the text is just placeholder {0}, unless the summary has both a
            // running mode and a format string. In that case it becomes "{0}, {2}", and
            // placeholder {1} is skipped.
            if (!hasRunning || !hasFormatString)
                return "{0}";
            return "{0}, {2}";
        }
        private static bool IsBindingMode(IServiceProvider provider) {
            IDataBindingService service = provider.GetService<IDataBindingService>();
            // A missing data-binding service counts as binding mode, which keeps the base
            // converter's behaviour.
            return service == null || service.Mode.HasBindings();
        }
    }
}
