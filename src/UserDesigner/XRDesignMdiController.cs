/*
 * Hosts one report design panel at a time on a container form and exposes design settings to those
 * panels through a service container. OpenReport tears down any previous panel, docks a new one,
 * publishes it as the active panel and only then loads the report into it. The design settings
 * class stores tri-state options and resolves each into a plain boolean, using a fixed or global
 * default when an option is left at Default. Two small event argument types carry a command ID or
 * a report state.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// Opens reports in design panels on its form, telling of each new active panel before it loads
	/// its report, and keeps the design settings that every panel reads as a service.
	/// </summary>
	public partial class XRDesignMdiController : Component, IServiceProvider {
		/// <summary>
		/// Holds the services that GetService returns, so anything given this controller as its
		/// provider resolves them here; it is disposed with the controller.
		/// </summary>
		readonly ServiceContainer serviceContainer = new ServiceContainer();
		readonly XRDesignMdiControllerDesignSettings designSettings = new XRDesignMdiControllerDesignSettings();
		public XRDesignMdiController() {
			// Registering this exact instance lets the static helpers below find the same settings
			// object through GetService.
			serviceContainer.AddService(typeof(XRDesignMdiControllerDesignSettings), designSettings);
			serviceContainer.AddService(typeof(ReportTypeService), new Native.ReportSettings.DefaultReportTypeService(reportSettings));
		}
		public XRDesignMdiControllerDesignSettings DesignSettings { get { return designSettings; } }
		public System.Windows.Forms.ContainerControl Form { get; set; }
		public XRDesignPanel ActiveDesignPanel { get; private set; }
		public event EventHandler ActiveDesignPanelChanged;
		public XRDesignPanel OpenReport(XtraReports.UI.XtraReport report) {
			// Only one panel is kept, so the old one is removed from the form before it is
			// disposed. When Form is null, the new panel is still created and returned but hosted
			// nowhere.
			if(ActiveDesignPanel != null) {
				Form?.Controls.Remove(ActiveDesignPanel);
				ActiveDesignPanel.Dispose();
			}
			XRDesignPanel panel = new XRDesignPanel(this) { Dock = System.Windows.Forms.DockStyle.Fill };
			Form?.Controls.Add(panel);
			// Set before the event fires, so handlers reading ActiveDesignPanel get the new panel.
			ActiveDesignPanel = panel;
			ActiveDesignPanelChanged?.Invoke(this, EventArgs.Empty);
			panel.OpenReport(report);
			AddNewReportCommand(panel);
			AddOpenSaveCommands(panel);
			return panel;
		}
		public object GetService(Type serviceType) {
			return serviceContainer.GetService(serviceType);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Runs only on explicit disposal: the panel is disposed and cleared, then the file
				// dialogs and the service container.
				ActiveDesignPanel?.Dispose();
				ActiveDesignPanel = null;
				DisposeFileDialogs();
				serviceContainer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
	[TypeConverter(typeof(ReadOnlyDisplayNameConverter))]
	[ReadOnlyDisplayName("Design Settings")]
	public class XRDesignMdiControllerDesignSettings : ISupportFilterCriteriaDisplayStyle {
		DockingViewStyle dockingViewStyle;
		DefaultBoolean useLegacyExpressionEditor = DefaultBoolean.Default;
		internal event EventHandler DockingViewStyleChanged;
		[Description("Enables you to switch back a WinForms reporting application to using the legacy Expression Editor that does not support syntax highlighting and intelligent code completion."),
		 DefaultValue(DefaultBoolean.Default),
		 Obsolete("This property is no longer used in the Expression Editor implementation."),
		 Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public DefaultBoolean UseLegacyExpressionEditor { get { return useLegacyExpressionEditor; } set { useLegacyExpressionEditor = value; } }
		internal bool UseLegacyExpressionEditorActual { get { return GetUseLegacyExpressionEditorActual(this); } }
		[Description("Indicates whether to use a legacy Filter Editor or a new one in reporting applications."), DefaultValue(DefaultBoolean.Default)]
		public DefaultBoolean UseLegacyFilterEditor { get; set; }
		/// <summary>
		/// Inverts the legacy flag: False becomes True, True becomes False, and Default stays
		/// Default so the caller decides.
		/// </summary>
		internal DefaultBoolean UseAdvancedFilterEditor {
			get {
				if(UseLegacyFilterEditor == DefaultBoolean.False) return DefaultBoolean.True;
				if(UseLegacyFilterEditor == DefaultBoolean.True) return DefaultBoolean.False;
				return DefaultBoolean.Default;
			}
		}
		internal bool UseLegacyFilterEditorActual { get { return GetUseLegacyFilterEditorActual(this); } }
		[Description("Specifies the View style for the Report Designer's dock panels and tabs."), DefaultValue(DockingViewStyle.Classic)]
		public DockingViewStyle DockingViewStyle {
			get { return dockingViewStyle; }
			set {
				// The event fires only on a real change, so assigning the current value again
				// raises nothing.
				if(dockingViewStyle != value) {
					dockingViewStyle = value;
					if(DockingViewStyleChanged != null)
						DockingViewStyleChanged(this, EventArgs.Empty);
				}
			}
		}
		[Description("Gets or sets whether Filter Editors render filter criteria in the text format or in the visual format."),
		 DefaultValue(default(FilterCriteriaDisplayStyle))]
		public FilterCriteriaDisplayStyle FilterCriteriaDisplayStyle { get; set; }
		FilterCriteriaDisplayStyle ISupportFilterCriteriaDisplayStyle.DisplayStyle { get { return FilterCriteriaDisplayStyle; } }
		public XRDesignMdiControllerDesignSettings() {
			UseLegacyFilterEditor = DefaultBoolean.Default;
		}
		/// <summary>
		/// Accepts any service provider. If it has no settings registered, the lookup yields null
		/// and the Default rule below applies.
		/// </summary>
		internal static bool GetUseLegacyExpressionEditorActual(IServiceProvider serviceProvider) {
			return GetUseLegacyExpressionEditorActual(serviceProvider.GetService<XRDesignMdiControllerDesignSettings>());
		}
		internal static bool GetUseLegacyFilterEditorActual(IServiceProvider serviceProvider) {
			return GetUseLegacyFilterEditorActual(serviceProvider.GetService<XRDesignMdiControllerDesignSettings>());
		}
		internal static bool GetUseLegacyExpressionEditorActual(XRDesignMdiControllerDesignSettings designSettings) {
			DefaultBoolean b = designSettings != null ? designSettings.UseLegacyExpressionEditor : DefaultBoolean.Default;
			// Default maps to false, so the legacy expression editor is off unless it is set to
			// True.
			return b.ToBoolean(false);
		}
		internal static bool GetUseLegacyFilterEditorActual(XRDesignMdiControllerDesignSettings designSettings) {
			DefaultBoolean b = designSettings != null ? designSettings.UseLegacyFilterEditor : DefaultBoolean.Default;
			// A Default setting follows the global WindowsForms choice, inverted. For example, if
			// the advanced filter editor control is on globally, defaultValue is false and the
			// legacy editor is not used.
			bool defaultValue = !DevExpress.XtraEditors.WindowsFormsSettings.GetUseAdvancedFilterEditorControl();
			return b.ToBoolean(defaultValue);
		}
	}

	/// <summary>
	/// Carries one CommandID, fixed at construction and exposed read-only.
	/// </summary>
	class CommandIDEventArgs : EventArgs {
		CommandID cmdID;
		public CommandID CommandID { get { return cmdID; } }
		public CommandIDEventArgs(CommandID cmdID) {
			this.cmdID = cmdID;
		}
	}
	/// <summary>
	/// Carries one ReportState, fixed at construction and exposed read-only.
	/// </summary>
	public class ReportStateEventArgs : EventArgs {
		ReportState reportState;
		public ReportStateEventArgs(ReportState reportState) {
			this.reportState = reportState;
		}
		public ReportState ReportState { get { return this.reportState; } }
	}
}
