/*
 * Runs a splitter drag in the design view: a band's height or width, a page margin or the page
 * width. While the mouse is captured the drag's logic previews each position, the release commits
 * it and a lost capture cancels it.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Splitting;

namespace DevExpress.XtraReports.Design {
	public class SplitService {
		LogicBase logic;
		Control control;
		public bool IsRunning { get; internal set; }
		public bool IsVerticalSplitting { get; internal set; }
		internal void Start(LogicBase logic, Control control, bool verticalSplitting) {
			Stop();
			this.logic = logic;
			this.control = control;
			IsRunning = true;
			IsVerticalSplitting = verticalSplitting;
			logic.Init();
			control.MouseMove += OnMouseMove;
			control.MouseUp += OnMouseUp;
			control.MouseCaptureChanged += OnMouseCaptureChanged;
			control.Capture = true;
		}
		SplitEventArgs CreateArgs(MouseEventArgs e) {
			Point pt = control.PointToScreen(e.Location);
			return new SplitEventArgs(pt.X, pt.Y);
		}
		void OnMouseMove(object sender, MouseEventArgs e) {
			SplitEventArgs args = CreateArgs(e);
			logic.Process(args);
			if(args.Cancel)
				Cancel();
		}
		void OnMouseUp(object sender, MouseEventArgs e) {
			LogicBase current = logic;
			SplitEventArgs args = CreateArgs(e);
			Stop();
			current.Change(args);
		}
		void OnMouseCaptureChanged(object sender, System.EventArgs e) {
			if(!control.Capture)
				Cancel();
		}
		void Cancel() {
			LogicBase current = logic;
			Stop();
			current?.Cancel();
		}
		void Stop() {
			if(control != null) {
				control.MouseMove -= OnMouseMove;
				control.MouseUp -= OnMouseUp;
				control.MouseCaptureChanged -= OnMouseCaptureChanged;
				control.Capture = false;
			}
			control = null;
			logic = null;
			IsRunning = false;
		}
	}
}
