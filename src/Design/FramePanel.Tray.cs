/*
 * The page's edit panel framed under the bands, and the component tray under them: a strip that
 * names the report's non-visual components (those that are no report controls and are visible at
 * design time), painted by the flat painters; a click on a name selects its component.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		/// <summary>
		/// This is the tray strip's height in pixels; TrayBounds uses it as the strip's height.
		/// </summary>
		internal const int TrayHeight = 40;
		const int TrayItemSpacing = 10;
		readonly EditPanelPainterBase editPanelPainter = new EditPanelPainter();
		readonly ComponentTrayPainter trayPainter = new ComponentTrayPainterFlat();
		/// <summary>
		/// Components are listed in container order. Report controls and the root component are
		/// skipped, and a component with no DesignTimeVisibleAttribute counts as visible.
		/// </summary>
		internal List<IComponent> GetTrayComponents() {
			List<IComponent> components = new List<IComponent>();
			foreach(IComponent component in host.Container.Components) {
				if(component is XRControl || component == host.RootComponent)
					continue;
				DesignTimeVisibleAttribute visible = (DesignTimeVisibleAttribute)TypeDescriptor.GetAttributes(component)[typeof(DesignTimeVisibleAttribute)];
				if(visible == null || visible.Visible)
					components.Add(component);
			}
			return components;
		}
		internal Rectangle TrayBounds {
			get {
				Rectangle bandBounds = BandBounds;
				// An empty rectangle means no tray: either there are no bands to place it under,
				// or there is no component to show. The drawing and hit-testing code both treat
				// empty as "skip".
				if(bandBounds.IsEmpty || GetTrayComponents().Count == 0)
					return Rectangle.Empty;
				// The strip sits ReportFrame.Indent pixels below the band area, with the same left
				// edge and width.
				return new Rectangle(bandBounds.Left, bandBounds.Bottom + ReportFrame.Indent, bandBounds.Width, TrayHeight);
			}
		}
		void DrawEditPanel(Graphics graphics) {
			Rectangle bandBounds = BandBounds;
			if(bandBounds.IsEmpty)
				return;
			using(GraphicsCache cache = new GraphicsCache(graphics))
				editPanelPainter.DrawObject(new EditPanelViewInfo(bandBounds, new Margins(1, 1, 1, 1)), cache);
		}
		void DrawComponentTray(Graphics graphics) {
			Rectangle bounds = TrayBounds;
			if(bounds.IsEmpty)
				return;
			using(GraphicsCache cache = new GraphicsCache(graphics))
				trayPainter.DrawObject(cache, bounds);
			// Names are drawn after the strip background, each vertically centred in the rectangle
			// that GetTrayItems gives it.
			foreach(KeyValuePair<Rectangle, IComponent> item in GetTrayItems(graphics))
				TextRenderer.DrawText(graphics, GetTrayName(item.Value), Font, item.Key, trayPainter.GetForeColor(), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
		static string GetTrayName(IComponent component) {
			// A sited component shows its site name; an unsited one shows its type name.
			return component.Site != null ? component.Site.Name : component.GetType().Name;
		}
		/// <summary>
		/// Items are laid out left to right, with TrayItemSpacing before the first and after each.
		/// With the tray at left 20 and names 50 and 30 pixels wide, the items span 30 to 80 and 90
		/// to 120. Widths are not clipped to the strip. The sequence is lazy, so the graphics must
		/// stay valid while it is enumerated.
		/// </summary>
		IEnumerable<KeyValuePair<Rectangle, IComponent>> GetTrayItems(Graphics graphics) {
			Rectangle bounds = TrayBounds;
			int left = bounds.Left + TrayItemSpacing;
			foreach(IComponent component in GetTrayComponents()) {
				Size size = TextRenderer.MeasureText(graphics, GetTrayName(component), Font);
				yield return new KeyValuePair<Rectangle, IComponent>(new Rectangle(left, bounds.Top, size.Width, bounds.Height), component);
				left += size.Width + TrayItemSpacing;
			}
		}
		/// <summary>
		/// This returns null outside the tray. It also returns null in the gaps between names,
		/// because FirstOrDefault then yields the default pair, whose Value is null.
		/// </summary>
		IComponent GetTrayComponent(Point point) {
			if(!TrayBounds.Contains(point))
				return null;
			// A Graphics is created here because hit tests happen outside painting, and names must
			// be measured the same way GetTrayItems measures them when drawing.
			using(Graphics graphics = CreateGraphics())
				return GetTrayItems(graphics).FirstOrDefault(item => item.Key.Contains(point)).Value;
		}
	}
}
