/*
 * Root designer of a report. When the designer host creates it, it adds the services the
 * designer's parts ask the host for (the menu command service and the command handler that joins
 * executors to it, and the localization service), registers the menu commands, and gives the
 * design surface a view that shows the report's bands, each under a caption, with their controls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase : ComponentDesigner, IRootDesigner {
		protected IDesignerHost fDesignerHost;
		ILocalizationService localizationService;
		MenuCommandHandler commandHandler;
		ReportView view;

		public XtraReport Report { get { return Component as XtraReport; } }
		public string XRLanguage {
			get { return localizationService.Language; }
			set { localizationService.Language = value; }
		}
		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			AddServices();
			ActivateMenuCommands();
		}
		protected virtual void AddServices() {
			IMenuCommandService menuCommandService = fDesignerHost.GetService<IMenuCommandService>();
			if(menuCommandService == null) {
				menuCommandService = new ReportMenuCommandService(fDesignerHost);
				fDesignerHost.AddService(typeof(IMenuCommandService), menuCommandService);
			}
			commandHandler = new MenuCommandHandler(menuCommandService);
			fDesignerHost.AddService(typeof(MenuCommandHandler), commandHandler);
			localizationService = CreateLocalizationService();
			fDesignerHost.AddService(typeof(ILocalizationService), localizationService);
		}
		protected virtual ILocalizationService CreateLocalizationService() {
			return new LocalizationService(fDesignerHost);
		}
		protected override void Dispose(bool disposing) {
			if(disposing && fDesignerHost != null) {
				fDesignerHost.RemoveService(typeof(ILocalizationService));
				fDesignerHost.RemoveService(typeof(MenuCommandHandler));
				commandHandler?.Dispose();
				view?.Dispose();
			}
			base.Dispose(disposing);
		}
		ViewTechnology[] IRootDesigner.SupportedTechnologies {
			get { return new ViewTechnology[] { ViewTechnology.Default }; }
		}
		object IRootDesigner.GetView(ViewTechnology technology) {
			if(technology != ViewTechnology.Default)
				throw new ArgumentException("Not a supported view technology", nameof(technology));
			return view ?? (view = new ReportView(this));
		}

		class ReportView : ScrollableControl {
			const int CaptionHeight = 20;
			const float PixelsPerReportUnit = 0.96f;
			readonly ReportDesignerBase designer;
			readonly IComponentChangeService changeService;
			public ReportView(ReportDesignerBase designer) {
				this.designer = designer;
				BackColor = SystemColors.AppWorkspace;
				AutoScroll = true;
				DoubleBuffered = true;
				changeService = designer.fDesignerHost.GetService<IComponentChangeService>();
				if(changeService != null)
					changeService.ComponentChanged += OnComponentChanged;
				UpdateScrollSize();
			}
			void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
				UpdateScrollSize();
				Invalidate();
			}
			void UpdateScrollSize() {
				XtraReport report = designer.Report;
				float height = 0;
				foreach(Band band in report.Bands)
					height += CaptionHeight + band.HeightF * PixelsPerReportUnit;
				AutoScrollMinSize = new Size(ToPixels(report.PageWidth) + 20, (int)height + 20);
			}
			static int ToPixels(float value) {
				return (int)Math.Round(value * PixelsPerReportUnit);
			}
			protected override void OnPaint(PaintEventArgs e) {
				base.OnPaint(e);
				XtraReport report = designer.Report;
				int width = ToPixels(report.PageWidth);
				int top = AutoScrollPosition.Y + 10;
				int left = AutoScrollPosition.X + 10;
				foreach(Band band in report.Bands) {
					Rectangle caption = new Rectangle(left, top, width, CaptionHeight);
					e.Graphics.FillRectangle(SystemBrushes.Control, caption);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, caption);
					TextRenderer.DrawText(e.Graphics, band.BandKind + " [" + band.Name + "]", Font, caption, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
					top += CaptionHeight;
					Rectangle area = new Rectangle(left, top, width, ToPixels(band.HeightF));
					e.Graphics.FillRectangle(Brushes.White, area);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, area);
					foreach(XRControl control in band.Controls) {
						Rectangle bounds = new Rectangle(left + ToPixels(control.LeftF), top + ToPixels(control.TopF), ToPixels(control.WidthF), ToPixels(control.HeightF));
						e.Graphics.DrawRectangle(Pens.Gray, bounds);
						TextRenderer.DrawText(e.Graphics, control.Text, Font, bounds, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
					}
					top += area.Height;
				}
			}
			protected override void Dispose(bool disposing) {
				if(disposing && changeService != null)
					changeService.ComponentChanged -= OnComponentChanged;
				base.Dispose(disposing);
			}
		}
	}
}
