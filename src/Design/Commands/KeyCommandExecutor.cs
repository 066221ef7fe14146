/*
 * Base for keyboard commands on controls. It adds the lock service check to each component and
 * provides helpers for snapping and band bounds. It also creates a timer on first use whose tick
 * clears all adorners and stops the timer, so snap lines shown during a key move disappear one
 * interval later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraPrinting.Native;
using System.ComponentModel.Design;
using System.ComponentModel;
using DevExpress.Utils.Design;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Design.Commands
{
	public abstract class KeyCommandExecutor : ControlCommandExecutor
	{
		static int snapLinesTimerIntervalMagicNumber = 1000;// mill

		AdornerService adornerSerive;
		Timer snapLineTimer;

		protected KeyCommandExecutor(IDesignerHost designerHost)
			: base(designerHost)
		{
		}
		protected AdornerService AdornerService
		{
			get
			{
				// The adorner service is looked up once and cached.
				if (this.adornerSerive == null)
					this.adornerSerive = (AdornerService)designerHost.GetService(typeof(AdornerService));
				return this.adornerSerive;
			}
		}
		protected Timer SnapLineTimer
		{
			get
			{
				if (this.snapLineTimer == null)
				{
					this.snapLineTimer = new Timer();
					this.snapLineTimer.Interval = snapLinesTimerIntervalMagicNumber;
					this.snapLineTimer.Tick += new EventHandler(snapLineTimer_Tick);
				}
				return this.snapLineTimer;
			}
		}
		protected virtual bool SnapOn(XRControl control)
		{
			SnappingMode snapping = control.RootReport.SnappingMode;
			// Example: SnapLines set with SupportSnapLines false gives false unless SnapToGrid is
			// also set.
			return (snapping & SnappingMode.SnapToGrid) != SnappingMode.None ||
				((snapping & SnappingMode.SnapLines) != SnappingMode.None && control.SupportSnapLines);
		}
		protected override bool AllowModifyComponent(IComponent component)
		{
			return LockService.GetInstance(designerHost).CanChangeComponent(component) && base.AllowModifyComponent(component);
		}
		protected bool CanModifyBandBounds(Band parent, Rectangle rect)
		{
			// Example: a locked band with HeightF 100 accepts a rectangle whose Bottom is 100 but
			// refuses one whose Bottom is 120, so bounds past a locked band's height are rejected.
			return
				parent == null ||
				LockService.GetInstance(designerHost).CanChangeComponent(parent) ||
				rect.Bottom <= parent.HeightF;
		}

		protected override void Dispose(bool disposing)
		{
			// Stopping the timer and unhooking the tick keeps a pending tick from reaching a
			// disposed executor.
			if(disposing && this.snapLineTimer != null)
			{
				this.snapLineTimer.Stop();
				this.snapLineTimer.Tick -= new EventHandler(this.snapLineTimer_Tick);
				this.snapLineTimer = null;
			}
			base.Dispose(disposing);
		}
		void snapLineTimer_Tick(object sender, EventArgs e)
		{
			this.AdornerService.ResetAll();
			// Stopping here means each start of the timer shows snap lines for a single interval.
			this.snapLineTimer.Stop();
		}
	}
}
