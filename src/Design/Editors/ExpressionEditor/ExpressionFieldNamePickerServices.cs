/*
 * Holds a service provider behind its own type, which the report bootstrapper registers as a
 * container instance; the private constructor leaves Create as the only entry.
 */
using System;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class ExpressionFieldNamePickerServices {
        public static ExpressionFieldNamePickerServices Create(IServiceProvider expressionFieldNamePickerServiceProvider) {
            return new ExpressionFieldNamePickerServices {
                ServiceProvider = expressionFieldNamePickerServiceProvider
            };
        }
        public IServiceProvider ServiceProvider { get; private set; }
        ExpressionFieldNamePickerServices() {
        }
    }
}
