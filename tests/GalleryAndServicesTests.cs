/*
 * Tests for report designer services that act through their public members and then check the
 * results. Most tests open a designer through OpenDesigner inside a using block. They take
 * services from its host, change some state (binding mode, focus, idle events, language, template
 * bands) and assert what the service, component or container reports afterwards. The nested
 * classes implement framework interfaces minimally: HostContext forwards service lookups,
 * HandlerNames keeps event handler names in a dictionary, and Output records the text written to
 * the output pane. The idle tests depend on the designer being open or closed at the moment
 * Application.RaiseIdle is called.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Design;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class GalleryAndServicesTests {
		/// <summary>
		/// An ITypeDescriptorContext that only forwards GetService to the given provider. Container
		/// and PropertyDescriptor are null, change notifications do nothing and OnComponentChanging
		/// always returns true, so a converter sees the instance and the host's services but no
		/// property.
		/// </summary>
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

		/// <summary>
		/// Passes GetValue and SetValue straight to the wrapped descriptor, so the test exercises
		/// only the base class's wrapping; CanWrap exposes the protected static CanWrapProperty
		/// check.
		/// </summary>
		sealed class WrappedTextDescriptor : WrappedPropertyDescriptor {
			public WrappedTextDescriptor(PropertyDescriptor descriptor) : base(descriptor) { }
			public static bool CanWrap(ISite site) { return CanWrapProperty(site); }
			public override object GetValue(object component) { return OldPropertyDescriptor.GetValue(component); }
			public override void SetValue(object component, object value) { OldPropertyDescriptor.SetValue(component, value); }
		}

		/// <summary>
		/// Declares two plain components and one XRLabel as fields with different access. tray is
		/// public, hiddenTray is private but exposed by a property, and spareLabel is private. The
		/// inheritance tests expect these fields to be found under their field names.
		/// </summary>
		sealed class ReportWithTray : XtraReport {
			public readonly Component tray = new Component();
			readonly Component hiddenTray = new Component();
			readonly XRLabel spareLabel = new XRLabel();
			public Component HiddenTray { get { return hiddenTray; } }
		}

		/// <summary>
		/// Turns FilterXRComponents off, so inherited report controls such as spareLabel are added
		/// along with plain components.
		/// </summary>
		sealed class KeepingInheritanceHelper : InheritanceHelperService {
			protected override bool FilterXRComponents { get { return false; } }
		}

		/// <summary>
		/// Implements only GetEventProperty and the ShowCode overloads; every other lookup throws
		/// NotSupportedException, so any code path that needs them fails loudly.
		/// </summary>
		sealed class HandlerNames : IEventBindingService {
			readonly Dictionary<string, string> names = new Dictionary<string, string>();
			sealed class HandlerNameProperty : PropertyDescriptor {
				readonly HandlerNames owner;
				public HandlerNameProperty(HandlerNames owner, EventDescriptor e) : base(e.Name, null) { this.owner = owner; }
				public override Type ComponentType { get { return typeof(object); } }
				public override bool IsReadOnly { get { return false; } }
				public override Type PropertyType { get { return typeof(string); } }
				public override bool CanResetValue(object component) { return false; }
				public override void ResetValue(object component) { }
				public override bool ShouldSerializeValue(object component) { return false; }
				public override object GetValue(object component) {
					string name;
					// Keys are the component's hash code followed by the event name, e.g. hash 42
					// and event "Disposed" give "42Disposed"; null means no name has been stored
					// for that pair.
					return owner.names.TryGetValue(component.GetHashCode() + Name, out name) ? name : null;
				}
				public override void SetValue(object component, object value) { owner.names[component.GetHashCode() + Name] = (string)value; }
			}
			public PropertyDescriptor GetEventProperty(EventDescriptor e) { return new HandlerNameProperty(this, e); }
			public string CreateUniqueMethodName(IComponent component, EventDescriptor e) { throw new NotSupportedException(); }
			public ICollection GetCompatibleMethods(EventDescriptor e) { throw new NotSupportedException(); }
			public EventDescriptor GetEvent(PropertyDescriptor property) { throw new NotSupportedException(); }
			public PropertyDescriptorCollection GetEventProperties(EventDescriptorCollection events) { throw new NotSupportedException(); }
			public bool ShowCode() { return false; }
			public bool ShowCode(int lineNumber) { return false; }
			public bool ShowCode(IComponent component, EventDescriptor e) { return false; }
		}
		/// <summary>
		/// Records every written string in call order, so a test can compare the exact fragments.
		/// </summary>
		sealed class Output : IOutputService {
			public readonly List<string> Strings = new List<string>();
			public void OutputString(string text) { Strings.Add(text); }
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
				// Adding an expression binding does not change the mode by itself; only
				// ResetMode() without an argument recomputes it, which here gives Expressions
				// again.
				label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Name]"));
				Assert.Equal(DataBindingMode.Bindings, service.Mode);
				service.ResetMode();
				Assert.Equal(DataBindingMode.Expressions, service.Mode);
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
				// The handler receives the designer host as its service provider.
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
		[Fact]
		public void AddTemplateBandAddsTheBandWithItsControlsAndSelectsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GroupHeaderBand band = new GroupHeaderBand() { Name = "groupHeader" };
				XRLabel label = new XRLabel() { Name = "groupLabel" };
				label.DataBindings.Add(new XRBinding("Text", null, "Name"));
				label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Name]"));
				band.Controls.Add(label);
				new ControlsHelper(designer.Host).AddTemplateBand(designer.Report, band, null, 2);
				Assert.Same(band, designer.Report.Bands[BandKind.GroupHeader]);
				Assert.Same(band, designer.Host.Container.Components["groupHeader"]);
				Assert.Same(label, designer.Host.Container.Components["groupLabel"]);
				Assert.Empty(label.DataBindings);
				Assert.Single(label.ExpressionBindings);
				Assert.Equal(2, band.Level);
				Assert.Same(band, designer.Host.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void ReplaceWithTemplateBandSwapsTheBandsControlsAndTakesTheTemplatesProperties() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DetailBand detail = (DetailBand)designer.Report.Bands[BandKind.Detail];
				DetailBand template = new DetailBand() { Name = "template", HeightF = 40 };
				XRLabel label = new XRLabel() { Name = "templateLabel" };
				template.Controls.Add(label);
				new ControlsHelper(designer.Host).ReplaceWithTemplateBand(detail, template, null);
				Assert.Equal(new XRControl[] { label }, detail.Controls.ToArray());
				Assert.Same(detail, label.Parent);
				Assert.Empty(template.Controls);
				Assert.Null(designer.Host.Container.Components["label"]);
				Assert.Same(label, designer.Host.Container.Components["templateLabel"]);
				Assert.Equal(40, detail.HeightF);
				Assert.Equal("detail", detail.Name);
			}
		}
		[Fact]
		public void NewBandIndexAndLevelFollowTheBandOrderAndTheGroupsAlreadyThere() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.Bands.Add(new GroupHeaderBand());
				Assert.Equal(0, ControlsHelper.GetNewBandIndex(designer.Report, new ReportHeaderBand()));
				Assert.Equal(2, ControlsHelper.GetNewBandIndex(designer.Report, new PageFooterBand()));
				GroupHeaderBand outer = new GroupHeaderBand();
				Assert.Equal(0, ControlsHelper.GetNewBandIndex(designer.Report, outer));
				Assert.Equal(1, outer.Level);
				Assert.Equal(1, ControlsHelper.GetNewBandLevel(designer.Report, new GroupFooterBand()));
				Assert.Equal(0, ControlsHelper.GetNewBandLevel(designer.Report, new DetailReportBand()));
			}
		}
		[Fact]
		public void ImageLocatorsFindAnImageUnderEveryNameTheirCallersBuild() {
			foreach(DesignDockPanelType panelType in new[] { DesignDockPanelType.FieldList, DesignDockPanelType.PropertyGrid, DesignDockPanelType.ReportExplorer, DesignDockPanelType.ToolBox, DesignDockPanelType.GroupAndSort, DesignDockPanelType.ErrorList, DesignDockPanelType.ReportGallery }) {
				Assert.Equal(16, SvgImageLocator.GetDockPanelImage(panelType).Width);
				Assert.Equal(new System.Drawing.Size(16, 16), ImageLocator.GetDockPanelImage(panelType).Size);
			}
			foreach(ShapeId shape in Enum.GetValues(typeof(ShapeId)))
				Assert.NotNull(SvgImageLocator.GetShapeImage(shape));
			foreach(string name in new[] { "NonePickerNode", "ProjectObjectsPickerNode", "InstancePickerNode", "TypePickerNode" })
				Assert.NotNull(SvgImageLocator.GetDataPickerImage(name));
			foreach(string name in new[] { "Properties", "FavoriteProperties", "Expressions" })
				Assert.NotNull(SvgImageLocator.GetPropertyGridImage(name));
			Assert.NotNull(SvgImageLocator.GetBarDockPanelsListImage());
			Assert.NotNull(SvgImageLocator.GetMiscImage("None"));
			Assert.NotNull(SvgImageLocator.GetContextMenuImage("AddToGallery"));
			Assert.NotNull(XRIcons.DesignForm);
			Assert.Equal(Enum.GetValues(typeof(CodeCompletionIconId)).Length, XRBitmaps.CodeCompletionIcons.Images.Count);
			Assert.Same(XRBitmaps.CodeCompletionIcons, XRBitmaps.CodeCompletionIcons);
			Assert.Equal(new System.Drawing.Size(16, 16), XRBitmaps.Validate.Size);
			Assert.Null(SvgImageLocator.GetMiscImage("NoSuchImage"));
		}
		[Fact]
		public void WrappedPropertiesAreMadeOnlyForSitedComponentsOfALoadedDesigner() {
			using(OpenDesigner designer = new OpenDesigner()) {
				WrappedTextDescriptor descriptor = new WrappedTextDescriptor(TypeDescriptor.GetProperties(designer.Label)["Text"]);
				Assert.Equal(typeof(string), descriptor.PropertyType);
				Assert.Equal("Hello", descriptor.GetValue(designer.Label));
				Assert.True(WrappedTextDescriptor.CanWrap(designer.Label.Site));
				Assert.False(WrappedTextDescriptor.CanWrap(new XRLabel().Site));
			}
		}
		[Fact]
		public void BrowserPanelCreatesItsBrowserOnFirstUseOnly() {
			using(BrowserControl panel = new BrowserControl()) {
				panel.ClearHtmlBrowser();
				Assert.Empty(panel.Controls);
				DevExpress.XtraReports.Design.WebBrowser browser = panel.WebBrowser;
				Assert.Same(browser, panel.Controls[0]);
				Assert.Equal(DockStyle.Fill, browser.Dock);
				Assert.Same(browser, panel.WebBrowser);
			}
		}
		[Fact]
		public void ColumnsBestWidthWidensEveryColumnOnlyWhenOneIsNarrowerThanTheWidestCaption() {
			using(TablePanel panel = new TablePanel()) {
				panel.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 10), new TablePanelColumn(TablePanelEntityStyle.Absolute, 500) });
				BaseControl shortCaption = new BaseControl() { Text = "A" };
				BaseControl longCaption = new BaseControl() { Text = "A much longer caption" };
				panel.Controls.AddRange(new Control[] { shortCaption, longCaption });
				panel.SetColumn(longCaption, 1);
				int bestWidth = new[] { shortCaption, longCaption }.GetColumnBestWidth();
				Assert.Equal(bestWidth, TablePanelExtensions.GetColumnBestWidth(longCaption, shortCaption));
				Assert.True(bestWidth > shortCaption.CalcBestSize().Width);
				panel.SetColumnsBestWidth(shortCaption, longCaption);
				Assert.Equal(new float[] { bestWidth, bestWidth }, panel.Columns.Select(x => x.Width));
				panel.Columns[0].Width = panel.Columns[1].Width = bestWidth + 5;
				panel.SetColumnsBestWidth(shortCaption, longCaption);
				Assert.Equal(bestWidth + 5, panel.Columns[0].Width);
			}
		}
		[Fact]
		public void OpeningAReportAddsTheComponentsItsClassDeclaresAsInheritedButNotItsReportControls() {
			ReportWithTray report = new ReportWithTray() { Name = "report" };
			report.Bands.Add(new DetailBand() { Name = "detail" });
			using(ReportDesignTool tool = new ReportDesignTool(report)) {
				tool.ShowDesigner();
				IDesignerHost host = tool.DesignForm.DesignMdiController.ActiveDesignPanel.GetService<IDesignerHost>();
				Assert.Same(report.tray, host.Container.Components["tray"]);
				Assert.Same(report.HiddenTray, host.Container.Components["hiddenTray"]);
				Assert.Null(host.Container.Components["spareLabel"]);
				Assert.Equal(InheritanceAttribute.Inherited, TypeDescriptor.GetAttributes(report.tray)[typeof(InheritanceAttribute)]);
				Assert.Equal(InheritanceAttribute.InheritedReadOnly, TypeDescriptor.GetAttributes(report.HiddenTray)[typeof(InheritanceAttribute)]);
				// Inherited components are locked against deletion.
				Assert.False(LockService.GetInstance(host).CanDeleteComponents(new[] { report.tray }));
			}
		}
		[Fact]
		public void WithoutTheReportComponentFilterInheritedReportControlsJoinTooButNotTheReportsOwnParts() {
			ReportWithTray report = new ReportWithTray();
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			detail.Controls.Add(new XRLabel());
			using(Container container = new Container())
			using(KeepingInheritanceHelper helper = new KeepingInheritanceHelper()) {
				helper.AddInheritedComponents(detail.Controls[0], container);
				Assert.Empty(container.Components);
				helper.AddInheritedComponents(report, container);
				Assert.Equal(new[] { "hiddenTray", "spareLabel", "tray" }, container.Components.Cast<IComponent>().Select(x => x.Site.Name).OrderBy(x => x));
			}
		}
		[Fact]
		public void EventProviderAppliesStoredHandlerBindingsOnceAndReadsThemBack() {
			XRLabel label = new XRLabel();
			IDesignEventProvider provider = new DesignEventProvider(new HandlerNames());
			Assert.Empty(provider.GetEventHandlers(label));
			provider.SetEventHadlers(new[] { new HandlerBinding(label, new[] {
				new EventHandlerInfo() { EventName = "Disposed", MethodName = "label_Disposed" },
				new EventHandlerInfo() { EventName = "NoSuchEvent", MethodName = "label_NoSuchEvent" } }) });
			((DesignEventProvider)provider).ApplyEventBindings();
			EventHandlerInfo handler = provider.GetEventHandlers(label).Single();
			Assert.Equal("Disposed", handler.EventName);
			Assert.Equal("label_Disposed", handler.MethodName);
			// A provider built without an event binding service reports no handlers.
			Assert.Empty(((IDesignEventProvider)new DesignEventProvider(null)).GetEventHandlers(label));
		}
		[Fact]
		public void TraceListenerWritesEachAcceptedEventAsOneLineToTheOutputPane() {
			Output output = new Output();
			DesignTraceListener listener = new DesignTraceListener(output, "designer");
			listener.TraceData(new TraceEventCache(), "report", TraceEventType.Warning, 1, "check the data source");
			Assert.Equal(new[] { "Warning: ", "check the data source\r\n" }, output.Strings);
			listener.Filter = new EventTypeFilter(SourceLevels.Error);
			listener.TraceData(new TraceEventCache(), "report", TraceEventType.Warning, 2, "dropped");
			Assert.Equal(2, output.Strings.Count);
		}
		[Fact]
		public void TypeDescriptorContextReportsEditsOfItsPropertyToTheDesigner() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PropertyDescriptor text = TypeDescriptor.GetProperties(designer.Label)["Text"];
				TypeDescriptorContext context = new TypeDescriptorContext(designer.Host, text, designer.Label);
				List<string> changes = new List<string>();
				IComponentChangeService changeService = designer.Host.GetService<IComponentChangeService>();
				changeService.ComponentChanging += (s, e) => changes.Add("changing " + e.Member.Name);
				changeService.ComponentChanged += (s, e) => changes.Add("changed " + e.Member.Name);
				Assert.True(context.OnComponentChanging());
				context.OnComponentChanged();
				Assert.Equal(new[] { "changing Text", "changed Text" }, changes);
				Assert.Same(designer.Host.GetService<ISelectionService>(), context.GetService(typeof(ISelectionService)));
			}
		}
		[Fact]
		public void BandsCannotBeDeletedWhileTheReportShowsATranslation() {
			using(OpenDesigner designer = new OpenDesigner()) {
				LockService lockService = LockService.GetInstance(designer.Host);
				Assert.Same(lockService, LockService.GetInstance(designer.Host));
				Band[] bands = { designer.Report.Bands[0] };
				Assert.True(lockService.CanDeleteComponents(bands));
				designer.Host.GetService<ILocalizationService>().Language = "de";
				Assert.False(lockService.CanDeleteComponents(bands));
			}
		}
	}
}
