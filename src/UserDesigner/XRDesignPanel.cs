/*
 * Panel that designs one report: it hosts a design surface, loads the report into it (the report
 * as the root component, then its bands and their controls, then the other components its class
 * declares, then its parameters with their range boundaries, calculated fields, styles and
 * formatting rules), and shows the root designer's view.
 * Services are looked up in the surface first and then in the provider the panel was given; below
 * that provider lies a UI service whose dialogs the panel owns, unless the provider has one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxItem(false)]
	public partial class XRDesignPanel : UserControl {
		readonly IServiceProvider parentProvider;
		DesignSurface surface;
		Control view;

		public XRDesignPanel() : this(null) { }
		public XRDesignPanel(IServiceProvider parentProvider) {
			this.parentProvider = parentProvider;
		}
		public XtraReport Report { get; private set; }
		public event EventHandler Activated;
		public event EventHandler Deactivated;
		public void OpenReport(XtraReport report) {
			CloseReport();
			Report = report;
			ServiceContainer services = new ServiceContainer(parentProvider);
			if(parentProvider?.GetService(typeof(System.Windows.Forms.Design.IUIService)) == null)
				services.AddService(typeof(System.Windows.Forms.Design.IUIService), new Native.UIService(this, parentProvider));
			if(parentProvider?.GetService(typeof(ITypeDiscoveryService)) == null)
				services.AddService(typeof(ITypeDiscoveryService), new Native.TypeDiscoveryService());
			surface = new DesignSurface(services);
			surface.BeginLoad(new ReportLoader(report));
			if(!surface.IsLoaded)
				throw new InvalidOperationException("The report could not be loaded: " + surface.LoadErrors.Count + " error(s)");
			IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
			view = new Design.ReportTabControl(host, (Control)surface.View) { Dock = DockStyle.Fill };
			host.AddService(typeof(Design.ReportTabControl), view);
			host.AddService(typeof(UndoEngine), new Design.ReportUndoEngine(host));
			Controls.Add(view);
			Activated?.Invoke(this, EventArgs.Empty);
		}
		public void CloseReport() {
			if(surface == null)
				return;
			Deactivated?.Invoke(this, EventArgs.Empty);
			Control oldView = view;
			if(view != null)
				Controls.Remove(view);
			view = null;
			surface.Dispose();
			if(oldView != null)
				oldView.Dispose();
			surface = null;
			Report = null;
		}
		public new object GetService(Type serviceType) {
			return surface?.GetService(serviceType) ?? parentProvider?.GetService(serviceType);
		}
		public T GetService<T>() where T : class {
			return GetService(typeof(T)) as T;
		}
		protected override void Dispose(bool disposing) {
			if(disposing)
				CloseReport();
			base.Dispose(disposing);
		}

		class ReportLoader : DesignerLoader {
			readonly XtraReport report;
			public ReportLoader(XtraReport report) {
				this.report = report;
			}
			public override void BeginLoad(IDesignerLoaderHost host) {
				host.Container.Add(report, report.Name);
				foreach(Band band in report.Bands)
					AddControl(host.Container, band);
				using(Design.InheritanceHelperService inheritanceHelper = new Design.InheritanceHelperService())
					inheritanceHelper.AddInheritedComponents(report, host.Container);
				foreach(IComponent component in report.Parameters.SelectMany(p => p.AllParameters()).Cast<IComponent>().Concat(report.CalculatedFields).Concat(report.StyleSheet).Concat(report.FormattingRuleSheet).Where(c => c.Site == null))
					host.Container.Add(component, (string)TypeDescriptor.GetProperties(component)["Name"].GetValue(component));
				host.EndLoad(report.GetType().FullName, true, null);
			}
			static void AddControl(IContainer container, XRControl control) {
				container.Add(control, control.Name);
				foreach(XRControl child in control.Controls)
					AddControl(container, child);
			}
			public override void Dispose() {
			}
		}
	}
}
