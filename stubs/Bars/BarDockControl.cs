/*
 * Stand-in for the bars library's dock area of a form: each visible bar of its manager as a tool
 * strip of the bar's visible items (check buttons follow Down, drop-down buttons list their menu,
 * edit items show a text box, a search box filtering its client, as wide as the bar leaves free when
 * it fills the bar's width), rebuilt when the bars or items change.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars {
	public partial class BarDockControl : Panel {
		readonly BarManager manager;
		string shownState;
		public BarDockControl(BarManager manager) {
			this.manager = manager;
			Dock = DockStyle.Top;
			AutoSize = true;
			Application.Idle += OnIdle;
		}
		void OnIdle(object sender, EventArgs e) {
			UpdateBars();
		}
		string GetState() {
			return string.Join("|", manager.Bars.Select(bar => bar.Visible + ":" + string.Join(",", bar.LinksPersistInfo.Select(link => link.Item.Name + link.Item.Visibility + link.Item.Enabled + ((link.Item as BarButtonItem)?.Down ?? false)))));
		}
		public void UpdateBars() {
			string state = GetState();
			if(state == shownState || IsDisposed)
				return;
			shownState = state;
			SuspendLayout();
			foreach(Control control in Controls.Cast<Control>().ToArray())
				control.Dispose();
			// Each visible bar becomes a WinForms ToolStrip in this stub, unlike the bars library,
			// whose dock control draws its bars itself.
			foreach(Bar bar in manager.Bars.Where(bar => bar.Visible)) {
				ToolStrip strip = new ToolStrip() { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Name = bar.BarName };
				foreach(LinkPersistInfo link in bar.LinksPersistInfo.Where(link => link.Item.Visibility != BarItemVisibility.Never)) {
					if(link.BeginGroup && strip.Items.Count > 0)
						strip.Items.Add(new ToolStripSeparator());
					ToolStripItem toolItem = CreateItem(link.Item);
					strip.Items.Add(toolItem);
					if((link.Item as BarEditItem)?.AutoFillWidth == true)
						strip.Resize += (s, e) => {
							((ToolStripControlHost)toolItem).Control.MinimumSize = new Size(Math.Max(toolItem.Height, strip.DisplayRectangle.Width - toolItem.Margin.Horizontal - strip.Items.Cast<ToolStripItem>().Where(other => other != toolItem).Sum(other => other.Width + other.Margin.Horizontal)), 0);
							strip.PerformLayout();
						};
				}
				Controls.Add(strip);
			}
			ResumeLayout();
		}
		static ToolStripItem CreateItem(BarItem item) {
			BarButtonItem button = item as BarButtonItem;
			if(button != null && button.DropDownControl != null && (button.ButtonStyle == BarButtonStyle.DropDown || button.ButtonStyle == BarButtonStyle.CheckDropDown)) {
				ToolStripSplitButton split = new ToolStripSplitButton(button.Down ? "[" + item.Caption + "]" : item.Caption) { Name = item.Name, Enabled = item.Enabled };
				split.ButtonClick += (s, e) => Press(button);
				foreach(BarItem menuItem in button.DropDownControl.Items) {
					BarItem target = menuItem;
					ToolStripMenuItem entry = new ToolStripMenuItem(menuItem.Caption) { Enabled = menuItem.Enabled, Checked = (menuItem as BarButtonItem)?.Down ?? false };
					entry.Click += (s, e) => Press(target);
					split.DropDownItems.Add(entry);
				}
				return split;
			}
			if(button != null) {
				ToolStripButton toolButton = new ToolStripButton(item.Caption) { Name = item.Name, Enabled = item.Enabled, Checked = button.Down };
				toolButton.Click += (s, e) => Press(button);
				return toolButton;
			}
			BarEditItem editItem = item as BarEditItem;
			if(editItem != null) {
				ToolStripTextBox textBox = new ToolStripTextBox(item.Name) { Text = Convert.ToString(editItem.EditValue) };
				textBox.TextChanged += (s, e) => {
					editItem.EditValue = textBox.Text;
					((editItem.Edit as DevExpress.XtraEditors.Repository.RepositoryItemSearchControl)?.Client as DevExpress.XtraEditors.ISearchControlClient)?.ApplyFindFilter(textBox.Text);
				};
				return textBox;
			}
			BarStaticItem staticItem = item as BarStaticItem;
			return new ToolStripLabel(item.Caption) { AutoSize = staticItem == null || staticItem.Width == 0, Width = staticItem?.Width ?? 0 };
		}
		static void Press(BarItem item) {
			BarButtonItem button = item as BarButtonItem;
			if(button != null && (button.ButtonStyle == BarButtonStyle.Check || button.ButtonStyle == BarButtonStyle.CheckDropDown))
				button.Down = button.GroupIndex != 0 || !button.Down;
			item.PerformClick();
		}
		protected override void Dispose(bool disposing) {
			if(disposing)
				Application.Idle -= OnIdle;
			base.Dispose(disposing);
		}
	}
}
