using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class GalleryAndServicesTests {
		sealed class HostContext : ITypeDescriptorContext {
			readonly IServiceProvider provider;
			public HostContext(IServiceProvider provider, object instance) {
				this.provider = provider;
				Instance = instance;
			}
			public IContainer Container { get { return null; } }
			public object Instance { get; }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }
			public object GetService(Type serviceType) { return provider.GetService(serviceType); }
			public void OnComponentChanged() { }
			public bool OnComponentChanging() { return true; }
		}

		[Fact]
		public void DataBindingModeServiceDecidesHowTheSummaryConverterShowsTheSummary() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IDataBindingService service = designer.Host.GetService<IDataBindingService>();
				Assert.Equal(DataBindingMode.Expressions, service.Mode);
				XRLabel label = designer.Label;
				label.Summary.Running = SummaryRunning.Group;
				label.Summary.FormatString = "{0:c}";
				DesignSummaryConverter converter = new DesignSummaryConverter();
				HostContext context = new HostContext(designer.Host, label);
				Assert.Null(converter.GetProperties(context, label.Summary, null)["Func"]);
				Assert.Equal("Running", converter.GetProperties(context, label.Summary, null)[0].Name);
				Assert.Equal("Group, {0:c}", converter.ConvertTo(context, CultureInfo.InvariantCulture, label.Summary, typeof(string)));
				service.ResetMode(DataBindingMode.Bindings);
				Assert.Equal(DataBindingMode.Bindings, service.Mode);
				Assert.NotNull(converter.GetProperties(context, label.Summary, null)["Func"]);
				Assert.Equal("Group, Sum, {0:c}", converter.ConvertTo(context, CultureInfo.InvariantCulture, label.Summary, typeof(string)));
			}
		}
		[Fact]
		public void IdleDispatchesTheFocusedControlToItsHandlerOnceAndThenToTheDefault() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IFocusedControlService service = designer.Host.GetService<IFocusedControlService>();
				bool focused = true;
				int handled = 0, defaulted = 0;
				IServiceProvider handledWith = null;
				service.RegisterDefaultHandler(x => defaulted++);
				service.RegisterHandler(() => focused, x => { handled++; handledWith = x; }, "panel");
				Application.RaiseIdle(EventArgs.Empty);
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal(1, handled);
				Assert.Same(designer.Host, handledWith);
				Assert.Equal(0, defaulted);
				focused = false;
				Application.RaiseIdle(EventArgs.Empty);
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal(1, defaulted);
			}
		}
		[Fact]
		public void IdleServiceRelaysApplicationIdleUntilTheDesignerCloses() {
			int idles = 0;
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Host.GetService<IIdleService>().Idle += (s, e) => idles++;
				Application.RaiseIdle(EventArgs.Empty);
				Assert.Equal(1, idles);
			}
			Application.RaiseIdle(EventArgs.Empty);
			Assert.Equal(1, idles);
		}
	}
}
