/*
 * Stand-in for the expression editor's base bootstrapper: registers the descriptor, settings, look
 * and feel, forms service, edited data, data contexts, validator, colors, field-name conversion,
 * the editor control, documentation pane, view and context.
 */
using System;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.Native.ExpressionEditor;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils.IoC;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class ExpressionEditorBootstrapperBase : IExpressionEditorBootstrapper {
		readonly ExpressionEditorSettingsBase settings;
		public ExpressionEditorBootstrapperBase(IExpressionEditorDescriptor descriptor, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings) {
			Descriptor = descriptor;
			ServiceProvider = serviceProvider;
			this.settings = settings;
		}
		protected IExpressionEditorDescriptor Descriptor { get; private set; }
		protected IServiceProvider ServiceProvider { get; private set; }
		public IntegrityContainer CreateContainer() {
			var container = new IntegrityContainer();
			Bootstrap(container);
			return container;
		}
		protected virtual void Bootstrap(IntegrityContainer container) {
			container.RegisterInstance(Descriptor);
			container.RegisterInstance(settings);
			container.RegisterInstance((ServiceProvider?.GetService(typeof(ILookAndFeelService)) as ILookAndFeelService)?.LookAndFeel ?? UserLookAndFeel.Default);
			container.RegisterInstance((ServiceProvider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService) ?? new EditorServiceDialogRunner(ServiceProvider));
			container.RegisterInstance(new DataPair(Descriptor?.DataSource, Descriptor?.DataMember));
			container.RegisterInstance((ServiceProvider?.GetService(typeof(IDataContextService)) as IDataContextService) ?? new DataContextService());
			container.RegisterInstance<Func<ErrorsEvaluatorCriteriaValidator>>(() => new ErrorsEvaluatorCriteriaValidator());
			container.RegisterType<ICriteriaOperatorValidatorProvider, CriteriaOperatorValidatorProvider>();
			container.RegisterType<IExpressionEditorColorProvider, ExpressionEditorColorProvider>();
			container.RegisterType<IPropertyValueProvider, PropertyValueProvider>();
			container.RegisterType<ExpressionEditorControl, ExpressionEditorControl>();
			container.RegisterType<ExpressionDocumentationControl, ExpressionDocumentationControl>();
			container.RegisterInstance<Func<ExpressionDocumentationControl>>(() => container.Resolve<ExpressionDocumentationControl>());
			container.RegisterType<IExpressionEditorView, ExpressionEditorView>();
			container.RegisterType<ExpressionEditorContextFactoryBase, ExpressionEditorContextFactoryBase>();
			container.RegisterFactory(x => x.GetService<ExpressionEditorContextFactoryBase>().Create());
		}
	}
}
