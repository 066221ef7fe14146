/*
 * Stand-in for the docking library's dock manager: adding a panel docks it on the manager's form.
 * The panels docked at one side share one strip at that edge of the form: stacked top to bottom
 * in a left or right strip, side by side in a top or bottom strip, each shown panel taking an equal
 * share. A strip has one plain width (left, right) or height (top, bottom), or the one last given
 * to one of its panels, and takes no room while none of its panels is shown. The strips and the
 * other panels keep the form's edges when other controls fill the rest, inside the bars docked at
 * the form's top and bottom.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking {
	public partial class DockManager {
		const int StripWidth = 280;
		const int StripHeight = 160;
		ContainerControl hookedForm;
		readonly Dictionary<DockingStyle, Panel> strips = new Dictionary<DockingStyle, Panel>();
		readonly Dictionary<Control, int> stripSizes = new Dictionary<Control, int>();
		bool arranging;
		public void AddPanel(DockPanel panel) {
			if(panels.Contains(panel))
				return;
			panels.Add(panel);
			panel.DockManager = this;
			if(Form != null) {
				if(hookedForm != Form) {
					hookedForm = Form;
					strips.Clear();
					Form.ControlAdded += (s, e) => KeepPanelsAtEdges();
				}
				PlacePanel(panel);
			}
		}
		internal void PlacePanel(DockPanel panel) {
			if(hookedForm == null || !panels.Contains(panel))
				return;
			Panel strip = StripOf(panel.DockingStyle);
			if(strip != null) {
				panel.Dock = DockStyle.None;
				strip.Controls.Add(panel);
			} else
				hookedForm.Controls.Add(panel);
			UpdateStrip(strip);
			KeepPanelsAtEdges();
		}
		Panel StripOf(DockingStyle style) {
			if(style != DockingStyle.Left && style != DockingStyle.Right && style != DockingStyle.Top && style != DockingStyle.Bottom)
				return null;
			Panel strip;
			if(!strips.TryGetValue(style, out strip)) {
				strip = new Panel() { Dock = DockPanel.ToDockStyle(style), Width = 0, Height = 0 };
				strip.Layout += (s, e) => ArrangeStrip(strip);
				strip.ControlRemoved += (s, e) => UpdateStrip(strip);
				strips.Add(style, strip);
				hookedForm.Controls.Add(strip);
			}
			return strip;
		}
		static List<DockPanel> ShownPanels(Control strip) {
			return strip.Controls.OfType<DockPanel>().Where(panel => panel.Shown).ToList();
		}
		internal void UpdateStrip(Control strip) {
			if(strip == null || strip.IsDisposed || strip.Disposing || !strips.ContainsValue(strip as Panel))
				return;
			int size = ShownPanels(strip).Count == 0 ? 0 : stripSizes.ContainsKey(strip) ? stripSizes[strip] : strip.Dock == DockStyle.Left || strip.Dock == DockStyle.Right ? StripWidth : StripHeight;
			if(strip.Dock == DockStyle.Left || strip.Dock == DockStyle.Right)
				strip.Width = size;
			else
				strip.Height = size;
			strip.PerformLayout();
		}
		internal void ResizeStrip(DockPanel panel) {
			if(arranging || panel.Parent == null || !strips.ContainsValue(panel.Parent as Panel))
				return;
			stripSizes[panel.Parent] = panel.Parent.Dock == DockStyle.Left || panel.Parent.Dock == DockStyle.Right ? panel.Width : panel.Height;
			UpdateStrip(panel.Parent);
		}
		void ArrangeStrip(Control strip) {
			arranging = true;
			List<DockPanel> shown = ShownPanels(strip);
			bool stacked = strip.Dock == DockStyle.Left || strip.Dock == DockStyle.Right;
			int length = stacked ? strip.ClientSize.Height : strip.ClientSize.Width;
			for(int i = 0; i < shown.Count; i++) {
				int start = length * i / shown.Count;
				int end = length * (i + 1) / shown.Count;
				if(stacked)
					shown[i].SetBounds(0, start, strip.ClientSize.Width, end - start);
				else
					shown[i].SetBounds(start, 0, end - start, strip.ClientSize.Height);
			}
			arranging = false;
		}
		void KeepPanelsAtEdges() {
			foreach(Control panel in panels)
				if(panel.Parent == hookedForm)
					panel.SendToBack();
			foreach(Panel strip in strips.Values.Reverse())
				strip.SendToBack();
			foreach(Control control in hookedForm.Controls.Cast<Control>().ToList())
				if(!panels.Contains(control) && !strips.ContainsValue(control as Panel) && (control.Dock == DockStyle.Top || control.Dock == DockStyle.Bottom))
					control.SendToBack();
		}
	}
}
