/*
 * Creates parameters for the data access wizard and turns them into report parameters.
 * CreateParameter builds a designer-side WizardParameter, names it through the designer's name
 * creation service or a count-based fallback, and maps array types to multi-value parameters of
 * the element type. AddParameter copies the wizard parameter into a new Parameter, moves its
 * expression bindings across, appends the copy to the shared collection and then runs a hook.
 * ParameterService uses that hook to register the parameter, and a range's start and end
 * parameters, with the designer host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.Data.Utils;
using DevExpress.Data;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraReports.Parameters;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Design.Expressions;
using System.Data.SqlTypes;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design {
    public abstract class ParameterServiceBase : IParameterService {
        /// <summary>
        /// Wizard-side parameter that shows its Value expression binding as a plain string and
        /// checks each new name through the owning service.
        /// </summary>
        protected class WizardParameter : DevExpress.XtraReports.Parameters.Parameter {
            /// <summary>
            /// CreateParameter sets this before it assigns the name, so the first name is validated
            /// too; while it is null, names are not checked.
            /// </summary>
            internal ParameterServiceBase ParameterService { get; set; }

            [
            DXDisplayNameAttribute(typeof(DevExpress.Printing.ResFinder), "DevExpress.XtraReports.Parameters.Parameter.ValueExpression"),
            DefaultValue(""),
            Category("Data"),
            EditorAttribute(typeof(ReportParameterExpressionEditor), typeof(UITypeEditor)),
            TypeConverter(typeof(ReportParameterValueExpressionTypeConverter))
            ]
            public string ValueExpression {
                get {
                    BasicExpressionBinding expressionBinding = this.ExpressionBindings["Value"];
                    return expressionBinding == null ? "" : expressionBinding.Expression;
                }
                set {
                    BasicExpressionBinding expressionBinding = this.ExpressionBindings["Value"];
                    // A null or empty expression removes the Value binding instead of storing an
                    // empty one, so reading it back still gives an empty string.
                    if (string.IsNullOrEmpty(value)) {
                        if (expressionBinding != null)
                            this.ExpressionBindings.Remove(expressionBinding);
                    } else {
                        // The binding is created on first use and edited in place afterwards, so
                        // this setter adds at most one Value binding.
                        if (expressionBinding == null) {
                            expressionBinding = new BasicExpressionBinding("Value", value);
                            this.ExpressionBindings.Add(expressionBinding);
                        }
                        else
                            expressionBinding.Expression = value;
                    }
                }
            }
            /// <summary>
            /// Hides the base Name so every assignment is validated before it is stored; if
            /// validation throws, the old name is kept.
            /// </summary>
            [
            Browsable(true),
            ]
            public string Name {
                get {
                    return base.Name;
                }
                set {
                    ValidateName(value);
                    base.Name = value;
                }
            }

            private void ValidateName(string name) {
                ParameterService?.ValidateParameterName(name);
            }

            /// <summary>
            /// DateTime parameters default to the smallest value SqlDateTime can hold, not to the
            /// base default.
            /// </summary>
            internal override object DefaultValue {
                get {
                    if(Type == typeof(DateTime))
                        return SqlDateTime.MinValue.Value;
                    return base.DefaultValue;
                }
            }
        }

        protected abstract WizardParameter CreateWizardParameter();

        /// <summary>
        /// Shared target collection, used for fallback names, the fallback uniqueness check and as
        /// the destination of added parameters.
        /// </summary>
        protected Collection<DevExpress.XtraReports.Parameters.Parameter> ParameterCollection { get; private set; }
        protected IServiceProvider ServiceProvider { get; private set; }

        public ParameterServiceBase(Collection<DevExpress.XtraReports.Parameters.Parameter> parameterCollection)
            : this(parameterCollection, null) {
        }
        public ParameterServiceBase(Collection<DevExpress.XtraReports.Parameters.Parameter> parameterCollection, IServiceProvider serviceProvider) {
            this.ParameterCollection = parameterCollection;
            this.ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// For int[] the parameter gets MultiValue true and Type int; a non-array type, or null, is
        /// stored unchanged.
        /// </summary>
        IParameter IParameterService.CreateParameter(Type type) {
            WizardParameter parameter = CreateWizardParameter();
            parameter.ParameterService = this;
            // The service is attached on the line above so that this assignment passes through
            // ValidateParameterName.
            parameter.Name = CreateParameterName();
            if(type != null && type.IsArray && type.HasElementType) {
                parameter.MultiValue = true;
                parameter.Type = type.GetElementType();
            } else {
                parameter.Type = type;
            }
            return parameter;
        }

        /// <summary>
        /// When either service is missing, the name is the lowercased class name plus the current
        /// count: with three parameters present this gives parameter3.
        /// </summary>
        private string CreateParameterName() {
            INameCreationService nameCreationService = ServiceProvider?.GetService<INameCreationService>();
            IDesignerHost designer = ServiceProvider?.GetService<IDesignerHost>();
            if(nameCreationService == null || designer == null)
                return string.Format("{0}{1}", typeof(DevExpress.XtraReports.Parameters.Parameter).Name.ToLower(), ParameterCollection.Count);
            return nameCreationService.CreateName(designer.Container, typeof(DevExpress.XtraReports.Parameters.Parameter));
        }

        /// <summary>
        /// The designer's name creation service takes precedence; only without it does the check
        /// search the collection for an exact match and throw the localized uniqueness message on a
        /// duplicate.
        /// </summary>
        private void ValidateParameterName(string name) {
            INameCreationService nameCreationService = ServiceProvider?.GetService<INameCreationService>();
            if(nameCreationService != null) {
                nameCreationService.ValidateName(name);
                return;
            }
            if(ParameterCollection.Any(x => x.Name == name))
                throw new ArgumentException(ReportStringId.AE_NameUniqueness.GetString());
        }

        /// <summary>
        /// The copy joins the collection before the hook runs, so the hook can rely on it being a
        /// member.
        /// </summary>
        void IParameterService.AddParameter(IParameter parameter) {
            DevExpress.XtraReports.Parameters.Parameter realParameter = CreateRealParameter(parameter);
            ParameterCollection.Add(realParameter);
            AfterRealParameterAdded(realParameter);
        }
        private DevExpress.XtraReports.Parameters.Parameter CreateRealParameter(IParameter wizardParameter) {
            // The incoming parameter must be a Parameter, as the ones this service creates are;
            // any other IParameter fails this cast.
            DevExpress.XtraReports.Parameters.Parameter wParameter = (DevExpress.XtraReports.Parameters.Parameter)wizardParameter;
            DevExpress.XtraReports.Parameters.Parameter rParameter = new DevExpress.XtraReports.Parameters.Parameter() {
                Name = wParameter.Name,
                Description = wParameter.Description,
                Type = wParameter.Type,
                Value = wParameter.Value,
                ValueSourceSettings = wParameter.ValueSourceSettings,
                MultiValue = wParameter.MultiValue,
                Visible = wParameter.Visible
            };
            // Bindings are moved, not shared: the new parameter takes them and the wizard
            // parameter's list is emptied.
            rParameter.ExpressionBindings.AddRange(wParameter.ExpressionBindings);
            wParameter.ExpressionBindings.Clear();
            return rParameter;
        }
        /// <summary>
        /// Hook that runs after the copy is added to the collection; it does nothing here.
        /// </summary>
        protected virtual void AfterRealParameterAdded(XtraReports.Parameters.Parameter realParameter) {
        }

        bool IParameterService.CanCreateParameters { get { return true; } }
        IEnumerable<IParameter> IParameterService.Parameters {
            get {
                // Lists the collection through GetActualParameters instead of returning it
                // directly.
                return ParameterCollection.GetActualParameters();
            }
        }
        string IParameterService.AddParameterString {
            get {
                // Fixed captions for the wizard's add and create entries.
                return "New Report Parameter...";
            }
        }
        string IParameterService.CreateParameterString {
            get {
                return "Report Parameter";
            }
        }
    }

    /// <summary>
    /// Concrete service that creates plain WizardParameters and registers each added parameter in
    /// the designer host.
    /// </summary>
    public class ParameterService : ParameterServiceBase {
        public ParameterService(Collection<Parameters.Parameter> parameters, IServiceProvider serviceProvider)
            : base(parameters, serviceProvider) {
        }
        protected override WizardParameter CreateWizardParameter() {
            return new WizardParameter();
        }
        protected override void AfterRealParameterAdded(Parameters.Parameter realParameter) {
            // Without a designer host, the parameter stays only in the collection.
            IDesignerHost designerHost = ServiceProvider.GetService<IDesignerHost>();
            if(designerHost != null) {
                designerHost.AddToContainer(realParameter, realParameter.Name);
                // A range parameter's start and end parameters are registered as well, each under
                // its own name.
                RangeParametersSettings rangeSetting = realParameter.ValueSourceSettings as RangeParametersSettings;
                if(rangeSetting != null) {
                    designerHost.AddToContainer(rangeSetting.StartParameter, rangeSetting.StartParameter.Name);
                    designerHost.AddToContainer(rangeSetting.EndParameter, rangeSetting.EndParameter.Name);
                }
            }
        }
    }
}
