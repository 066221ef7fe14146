/*
 * Runs a filter-string editor dialog for a data source and collects the edited filter plus any
 * parameters created from inside the editor. EditFilterString picks the legacy or modern form,
 * using the explicit argument if given and the designer setting otherwise, and shows it modally
 * through RunEditor. RunEditor stores the accepted filter in NewFilterString, or on cancel empties
 * it and clears NewParameters. Only the modern form is wired to RequestNewParameter. The base
 * handler returns null; the two subclasses collect the supplier's parameter names before the
 * dialog opens, generate a unique name, run a parameter editor, and record accepted parameters in
 * both NewParameters and that name list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design.FilterString {
    using DevExpress.XtraReports.Localization;

    class FilterStringEditorHelper {
        protected IServiceProvider ServiceProvider { get; private set; }
        protected IExtensionsProvider ExtensionsProvider { get; private set; }
        protected IDisplayNamePropertyContainer DisplayNamePropertyContainer { get; private set; }
        /// <summary>
        /// Passed to the modern form's filter control. It stays false in the base class and is set
        /// to true by both subclasses.
        /// </summary>
        protected virtual bool CanAddParameters { get; set; }
        public string NewFilterString { get; private set; }
        /// <summary>
        /// Cleared only when a dialog is cancelled, so parameters added by an earlier accepted run
        /// remain unless the caller clears them.
        /// </summary>
        public IList<IParameter> NewParameters { get; private set; }

        public FilterStringEditorHelper(IServiceProvider provider, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer nameContainer) {
            ServiceProvider = provider;
            ExtensionsProvider = extensionsProvider;
            DisplayNamePropertyContainer = nameContainer;
            NewParameters = new List<DevExpress.Data.IParameter>();
        }
        public virtual DialogResult EditFilterString(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString, bool? useLegacyEditor = null) {
            if (UseLegacyEditor(useLegacyEditor)) {
                // The legacy path never subscribes RequestNewParameter, so no parameters can be
                // created from the legacy editor.
                using(var form = CreateLegacyForm(dataSource, dataMember, parameterSupplier, filterString))
                    return RunEditor(form);
            }
            var modernForm = CreateForm(dataSource, dataMember, parameterSupplier, filterString);
            // The handler is detached in finally before disposal, so the form releases its
            // reference to this helper even if the dialog throws.
            modernForm.RequestNewParameter += OnRequestNewParameter;
            try {
                return RunEditor(modernForm);
            }
            finally {
                modernForm.RequestNewParameter -= OnRequestNewParameter;
                modernForm.Dispose();
            }
        }
        DialogResult RunEditor(Form form) {
            // Any result other than Cancel, such as OK or Yes, counts as accepted. Both factory
            // methods must return a form implementing IFilterStringContainer for the cast below to
            // work.
            var result = DialogRunner.ShowDialog(form, ServiceProvider);
            if (result != DialogResult.Cancel)
                NewFilterString = (form as IFilterStringContainer).FilterString;
            else {
                NewFilterString = string.Empty;
                NewParameters.Clear();
            }
            return result;
        }
        /// <summary>
        /// A null argument defers to the designer setting read from the service provider; true or
        /// false overrides it.
        /// </summary>
        bool UseLegacyEditor(bool? value) {
            if (!value.HasValue)
                return XRDesignMdiControllerDesignSettings.GetUseLegacyFilterEditorActual(ServiceProvider);
            return value.Value;
        }
        protected virtual ReportFilterStringEditorForm CreateForm(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString) {
            var result = new ReportFilterStringEditorForm(ServiceProvider, filterString);
            result.InitializeFilterControl(dataSource, dataMember, parameterSupplier, ExtensionsProvider, DisplayNamePropertyContainer, CanAddParameters);
            return result;
        }
        protected virtual Form CreateLegacyForm(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString) {
            // Unlike the modern form, the legacy form receives neither the display-name container
            // nor CanAddParameters.
            return new FilterStringEditorForm(ServiceProvider, dataSource, dataMember, parameterSupplier.GetIParameters(), ExtensionsProvider, filterString);
        }
        /// <summary>
        /// Returning null tells the editor that no parameter was created.
        /// </summary>
        protected virtual IParameter OnRequestNewParameter(System.Type type, bool multiValue) {
            return null;
        }
    }

    class ControlFilterStringEditorHelper : FilterStringEditorHelper {
        /// <summary>
        /// A parameter whose Owner is the control being edited, so the parameter editor sees it
        /// attached to that control.
        /// </summary>
        class XRControlDesignParameter : XRControlParameter {
            XRControl owner;
            public XRControlDesignParameter(XRControl owner) {
                this.owner = owner;
            }
            internal override XRControl Owner {
                get { return owner; }
            }
        }
        List<string> names;
        XRControl owner;

        public ControlFilterStringEditorHelper(IServiceProvider provider, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer nameContainer, XRControl owner)
            : base(provider, extensionsProvider, nameContainer) {
            this.owner = owner;
            CanAddParameters = true;
        }
        public override DialogResult EditFilterString(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString, bool? useLegacyEditor = null) {
            // The name list is rebuilt on each call from the supplier's current parameters. Each
            // parameter must implement IFilterParameter for the cast.
            names = new List<string>(parameterSupplier.GetIParameters().Select(x => ((DevExpress.XtraEditors.Filtering.IFilterParameter)x).Name));
            return base.EditFilterString(dataSource, dataMember, parameterSupplier, filterString, useLegacyEditor);
        }
        protected override IParameter OnRequestNewParameter(System.Type type, bool multiValue) {
            string name = XRNameCreationService.CreateNameByType(names, typeof(XRControlParameter));
            var parameter = new XRControlDesignParameter(owner) { Name = name };
            // Renames inside the parameter editor are cancelled when the new name is already in
            // use. The handler is removed in finally whatever the dialog result.
            parameter.NameChanging += OnNameChanging;
            try {
                var runner = new ParameterEditorFormRunner(ServiceProvider);
                var result = runner.Run(parameter, ReportStringId.UD_NewParameter.GetString());
                if (result == DialogResult.OK) {
                    // A new XRControlParameter built from the design parameter goes into
                    // NewParameters, while the design parameter itself is returned to the filter
                    // editor. Adding the name prevents a second new parameter from reusing it.
                    NewParameters.Add(new XRControlParameter(parameter));
                    names.Add(parameter.Name);
                    return parameter;
                }
            }
            finally {
                parameter.NameChanging -= OnNameChanging;
            }
            return null;
        }
        void OnNameChanging(object sender, ParameterChangingEventArgs e) {
            e.Cancel = names.Contains(e.Name);
        }
    }
    class ReportFilterStringEditorHelper : FilterStringEditorHelper {
        List<string> names;

        public ReportFilterStringEditorHelper(IServiceProvider provider, IExtensionsProvider extensionsProvider, IDisplayNamePropertyContainer nameContainer) : base(provider, extensionsProvider, nameContainer) {
            CanAddParameters = true;
        }
        public override DialogResult EditFilterString(object dataSource, string dataMember, IParameterSupplierBase parameterSupplier, string filterString, bool? useLegacyEditor = null) {
            names = new List<string>(parameterSupplier.GetIParameters().Select(x => ((DevExpress.XtraEditors.Filtering.IFilterParameter)x).Name));
            return base.EditFilterString(dataSource, dataMember, parameterSupplier, filterString, useLegacyEditor);
        }
        protected override IParameter OnRequestNewParameter(System.Type type, bool multiValue) {
            // Fetched once here and then used by the validation callback below.
            var nameCreationService = ServiceProvider.GetService<INameCreationService>();
            string name = XRNameCreationService.CreateNameByType(names, typeof(Parameter));
            var parameter = new Parameter() { Name = name, Type = type, MultiValue = multiValue };
            // DateTime parameters start with today's date as their value; other types keep their
            // defaults.
            if(parameter.Type == typeof(System.DateTime)) parameter.Value = System.DateTime.Today;
            var runner = new ParameterEditorFormRunner(ServiceProvider);
            // Validation rejects a name by throwing, either from the designer's naming rules or
            // because the name is already in the list.
            runner.ValidateName += (name2) => {
                nameCreationService.ValidateName(name2);
                if(names.Contains(name2))
                    throw new System.ArgumentException(ReportStringId.UD_NameInUse.GetString());
            };
            var result = runner.Run(parameter, false);
            if(result == DialogResult.OK) {
                NewParameters.Add(parameter);
                // The names of all parameters returned by AllParameters are recorded, not just
                // parameter.Name, so none of them can be reused later in this session.
                names.AddRange(parameter.AllParameters().Select(p => ((DevExpress.XtraEditors.Filtering.IFilterParameter)p).Name));
                return parameter;
            }
            return null;
        }
    }
}
