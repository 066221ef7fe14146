/*
 * Stand-in for the UI suite's picture editor: it shows the image of its edit value scaled by the
 * zoom percent, zooms on the mouse wheel when allowed, scrolls when the image is larger than the
 * control, and shows a track bar context button as a zoom slider under the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	public partial class PictureEdit : BaseEdit {
		const int MinZoom = 10, MaxZoom = 500;
		readonly ImagePanel imagePanel;
		TrackBar zoomBar;
		public PictureEdit() {
			imagePanel = new ImagePanel(this) { Dock = DockStyle.Fill };
			Controls.Add(imagePanel);
			Properties.ZoomPercentChanged += (s, e) => OnZoomPercentChanged();
			Properties.ContextButtons.ItemAdded += (s, e) => UpdateContextButtons();
		}
		protected override RepositoryItem CreateRepositoryItemCore() {
			return new RepositoryItemPictureEdit();
		}
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }
		public bool ReadOnly { get; set; }
		/// <summary>
		/// This stub only stores the border style and never draws by it, while the suite's editor
		/// paints its border according to this setting.
		/// </summary>
		public BorderStyles BorderStyle { get; set; }
		public event EventHandler ZoomPercentChanged;
		public Image Image { get { return EditValue as Image; } }
		protected override void OnEditValueChanged() {
			base.OnEditValueChanged();
			imagePanel.UpdateImage();
		}
		void OnZoomPercentChanged() {
			imagePanel.UpdateImage();
			ZoomPercentChanged?.Invoke(this, EventArgs.Empty);
		}
		void UpdateContextButtons() {
			foreach(ContextItem item in Properties.ContextButtons) {
				TrackBarContextButton button = item as TrackBarContextButton;
				if(button == null || zoomBar != null)
					continue;
				zoomBar = new TrackBar() { Minimum = MinZoom, Maximum = MaxZoom, TickStyle = TickStyle.None, Dock = button.AlignmentOptions.Panel == ContextItemPanel.Top ? DockStyle.Top : DockStyle.Bottom, BackColor = Properties.ContextButtonOptions.BottomPanelColor.A == 255 ? Properties.ContextButtonOptions.BottomPanelColor : BackColor };
				zoomBar.Value = Clamp(button.Value == 0 ? 100 : button.Value);
				zoomBar.ValueChanged += (s, e) => Properties.RaiseContextButtonValueChanged(button, zoomBar.Value);
				button.ValueChanged += (s, e) => zoomBar.Value = Clamp(button.Value);
				Controls.Add(zoomBar);
			}
		}
		static int Clamp(int value) {
			return Math.Max(MinZoom, Math.Min(MaxZoom, value));
		}
		class ImagePanel : ScrollableControl {
			readonly PictureEdit owner;
			public ImagePanel(PictureEdit owner) {
				this.owner = owner;
				AutoScroll = true;
				DoubleBuffered = true;
			}
			Size ImageSize {
				get {
					Image image = owner.Image;
					if(image == null)
						return Size.Empty;
					double zoom = owner.Properties.ZoomPercent / 100;
					return new Size((int)(image.Width * zoom), (int)(image.Height * zoom));
				}
			}
			public void UpdateImage() {
				AutoScrollMinSize = ImageSize;
				Invalidate();
			}
			protected override void OnMouseWheel(MouseEventArgs e) {
				if(owner.Properties.AllowZoomOnMouseWheel == DefaultBoolean.True && (owner.Properties.ZoomingOperationMode != ZoomingOperationMode.ControlMouseWheel || ModifierKeys == Keys.Control)) {
					owner.Properties.ZoomPercent = Clamp((int)(owner.Properties.ZoomPercent + Math.Sign(e.Delta) * 10));
					return;
				}
				base.OnMouseWheel(e);
			}
			protected override void OnPaint(PaintEventArgs e) {
				base.OnPaint(e);
				Image image = owner.Image;
				if(image == null)
					return;
				Size size = ImageSize;
				int x = Math.Max(0, (ClientSize.Width - size.Width) / 2) + AutoScrollPosition.X;
				int y = Math.Max(0, (ClientSize.Height - size.Height) / 2) + AutoScrollPosition.Y;
				e.Graphics.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
			}
		}
	}
}
