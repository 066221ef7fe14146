/*
 * Drives a splitter drag in the report designer's frame, with one strategy class for each thing
 * that can be dragged: the left or right page margin, the page width, a vertical band's width and
 * a band's height. Process previews the drag position on the horizontal or vertical ruler. Change
 * writes the result back to the report or band. Cancel rebuilds the ruler from the report's
 * unchanged values. Every class shares the ReportFrame (report, frame panel, rulers) and a
 * ZoomService, which converts scaled screen pixels to report units at the report's or band's Dpi.
 * The margin classes' Change reads the margin that the ruler holds after Process has moved it, so
 * the preview must run before the commit can see the dragged value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Design.Ruler;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design.Splitting
{
    abstract class LogicBase
    {
        /// <summary>
        /// Set once in the constructor; the report, panel and rulers are always read through it, so
        /// they follow whatever the frame holds now.
        /// </summary>
        protected ReportFrame ReportFrame { get; private set; }
        protected XtraReport Report { get { return ReportFrame.Report; } }
        protected FramePanel FramePanel { get { return ReportFrame.FramePanel; } }
        protected HRuler HRuler { get { return ReportFrame.HRuler; } }
        protected VRuler VRuler { get { return ReportFrame.VRuler; } }

        protected ZoomService ZoomService { get; private set; }

        public LogicBase(ReportFrame reportFrame, ZoomService zoomService)
        {
            ReportFrame = reportFrame;
            this.ZoomService = zoomService;
        }

        /// <summary>
        /// Split positions in the event args are screen coordinates; the preview uses the rounded
        /// values, and band sizing in Change uses the unrounded ones.
        /// </summary>
        public abstract void Process(SplitEventArgs e);
        public abstract void Change(SplitEventArgs e);
        public virtual void Init() { }
        public abstract void Cancel();
    }

    abstract class MarginLogic : LogicBase
    {
        public MarginLogic(ReportFrame reportFrame, ZoomService zoomService) : base(reportFrame, zoomService) { }

        /// <summary>
        /// Only the ruler moves here; the report's margins stay untouched until Change.
        /// </summary>
        public override void Process(SplitEventArgs e)
        {
            HRuler.ResizeSelectedMargin(e.RoundedSplitX,
                FramePanel.RectangleToScreen(FramePanel.BandBounds));
            HRuler.Invalidate();
        }
        /// <summary>
        /// The value is set through the property descriptor rather than the property setter, so the
        /// change goes through the component model. When no "Margins" property is found, nothing
        /// happens.
        /// </summary>
        protected void SetReportMargins(System.Drawing.Printing.Margins margins)
        {
            PropertyDescriptor marginsProperty = TypeDescriptor.GetProperties(Report)["Margins"];
            if (marginsProperty != null)
                marginsProperty.SetValue(Report, margins);
        }

        /// <summary>
        /// UpdateHRuler redraws the ruler from the report's current margins, which undoes the
        /// preview. The state is then cleared so that no margin stays selected.
        /// </summary>
        public override void Cancel()
        {
            ReportFrame.UpdateHRuler();
            HRuler.State = RulerState.None;
        }
    }

    class RightMarginLogic : MarginLogic
    {
        public RightMarginLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) { }

        public override void Init()
        {
            HRuler.State = RulerState.RightMarginChanged;
        }
        public override void Change(SplitEventArgs e)
        {
            // The ruler's margin is in scaled pixels and is converted to report units in
            // SetReportRightMargin.
            SetReportRightMargin(HRuler.RightMargin);
            HRuler.State = RulerState.None;
        }
        void SetReportRightMargin(int rightMargin)
        {
            // The report's Margins object is cloned so that only the new object, with one side
            // changed, is assigned through SetReportMargins.
            System.Drawing.Printing.Margins reportMargins = (System.Drawing.Printing.Margins)Report.Margins.Clone();
            // A drag past the page edge can give a negative value, which is clamped to 0.
            reportMargins.Right = Math.Max(0, ZoomService.FromScaledPixels(rightMargin, Report.Dpi));
            SetReportMargins(reportMargins);
        }
    }

    class LeftMarginLogic : MarginLogic
    {
        public LeftMarginLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) { }

        public override void Init()
        {
            HRuler.State = RulerState.LeftMarginChanged;
        }
        public override void Change(SplitEventArgs e)
        {
            SetReportLeftMargin(HRuler.LeftMargin);
            HRuler.State = RulerState.None;
        }
        void SetReportLeftMargin(int leftMargin)
        {
            System.Drawing.Printing.Margins reportMargins = (System.Drawing.Printing.Margins)Report.Margins.Clone();
            reportMargins.Left = Math.Max(0, ZoomService.FromScaledPixels(leftMargin, Report.Dpi));
            SetReportMargins(reportMargins);
        }
    }

    class PageWidthLogic : LogicBase
    {
        public PageWidthLogic(ReportFrame reportFrame, ZoomService zoomService)
            : base(reportFrame, zoomService) { }

        public override void Init()
        {
            // The state is cleared so that no margin is selected on the ruler while the page width
            // is dragged.
            HRuler.State = RulerState.None;
        }

        public override void Process(SplitEventArgs e)
        {
            HRuler.SetClientLength(CalcPageWidth(e.RoundedSplitX));
            HRuler.Invalidate();
        }
        public override void Change(SplitEventArgs e)
        {
            int width = ZoomService.FromScaledPixels(CalcPageWidth(e.RoundedSplitX), Report.Dpi);
            // A width the report rejects with a non-critical exception is ignored, and the old
            // width stays; critical exceptions are rethrown.
            try
            {
                XRAccessor.ChangeProperty(Report, "PageWidth", width);
            }
            catch (Exception ex)
            {
                if (ExceptionHelper.IsCriticalException(ex))
                    throw;
            }
            ReportFrame.ScrollPanel.Invalidate();
        }
        int CalcPageWidth(int splitX)
        {
            // Width is measured from the band area's left edge on screen. For example, a split at
            // 700 with a left edge of 100 gives 600, and a split at 50 gives 0.
            return Math.Max(0, splitX - FramePanel.RectangleToScreen(FramePanel.BandBounds).Left);
        }

        public override void Cancel()
        {
            ReportFrame.UpdateHRuler();
        }
    }

    class VertBandLogic : LogicBase
    {
        BandViewInfo viewInfo;
        public VertBandLogic(ReportFrame reportFrame, ZoomService zoomService, BandViewInfo viewInfo) : base(reportFrame, zoomService)
        {
            // A view info is required, because every later calculation reads the band and its
            // bounds from it.
            if (viewInfo == null) throw new ArgumentNullException();
            this.viewInfo = viewInfo;
        }
        public override void Process(SplitEventArgs e)
        {
            HRuler.ResizeSelectedMargin(e.RoundedSplitX,
                FramePanel.RectangleToScreen(FramePanel.BandBounds));
            HRuler.Invalidate();
        }

        public override void Change(SplitEventArgs e)
        {
            // The unrounded SplitX keeps fractional precision in WidthF, while the preview uses
            // RoundedSplitX.
            ChangeBandWidth(e.SplitX);
            ReportFrame.ScrollPanel.Invalidate();
            ReportFrame.UpdateHRuler();
        }
        void ChangeBandWidth(float splitX)
        {
            var width = CalcBandWidth(splitX);
            XRAccessor.ChangeProperty(viewInfo.Band, "WidthF", width);
        }

        float CalcBandWidth(float splitX)
        {
            var absoluteViewInfoRect = FramePanel.ClientToScreen(viewInfo.BandBoundsF);
            // In right-to-left layout the band grows leftward from its right edge. For example,
            // Right 500 and a split at 350 give 150 px; otherwise Left 100 and a split at 350 give
            // 250 px.
            var pxWidth = viewInfo.RightToLeftLayout
                ? Math.Max(0, absoluteViewInfoRect.Right - splitX)
                : Math.Max(0, splitX - absoluteViewInfoRect.Left);
            return ZoomService.FromScaledPixels(pxWidth, viewInfo.Band.Dpi);
        }
        public override void Cancel()
        {
            ReportFrame.UpdateHRuler();
        }
    }

    class BandLogic : LogicBase
    {
        BandViewInfo viewInfo;

        BandViewInfo[] ViewInfos { get { return ReportFrame.BandViewInfos; } }
        bool IsViewInfoValid
        {
            get
            {
                // The frame can rebuild its view infos while a drag is in progress. A view info
                // that is no longer in the current array is stale, and its index would not match a
                // ruler section.
                return viewInfo != null 
                    && viewInfo.Band != null
                    && ViewInfos.Contains(viewInfo);
            }
        }
        public BandLogic(ReportFrame reportFrame, ZoomService zoomService, BandViewInfo viewInfo) : base(reportFrame, zoomService)
        {
            if (viewInfo == null) throw new ArgumentNullException();
            this.viewInfo = viewInfo;
        }
        public override void Process(SplitEventArgs e)
        {
            if (!IsViewInfoValid)
            {
                // A stale view info cancels the split instead of resizing the wrong section.
                e.Cancel = true;
                return;
            }
            // The band's position in the frame's view info array also serves as its marking and
            // section index on the vertical ruler.
            int index = Array.IndexOf(ViewInfos, viewInfo);
            Rectangle bounds = VRuler.GetMarkingBounds(index);
            Point p = VRuler.PointToScreen(bounds.Location);
            // For example, with a section top at screen Y 300 and a split at 380, the preview
            // height is 80 px; a split above the top gives 0.
            var height = Math.Max(0, e.RoundedSplitY - p.Y);
            VRuler.SetSectionHeight(VRuler.Sections.GetBySectionIndex(index), height);
            VRuler.Invalidate();
        }

        public override void Change(SplitEventArgs e)
        {
            float height = CalcBandHeight(viewInfo, e.SplitY);
            IDesignerHost host = viewInfo.Band.Site.GetService<IDesignerHost>();
            // The height change runs inside a designer transaction named "Change height", which is
            // committed after the property is set.
            using (DesignerTransaction transaction = host.CreateTransaction("Change height"))
            {
                XRAccessor.ChangeProperty(viewInfo.Band, "HeightF", height);
                transaction.Commit();
            }
        }
        float CalcBandHeight(BandViewInfo viewInfo, float splitY)
        {
            var absoluteViewInfoRect = FramePanel.ClientToScreen(viewInfo.BandBoundsF);
            // The height is measured from the band's top on screen, then converted to report units
            // and clamped at 0.
            return Math.Max(ZoomService.FromScaledPixels(splitY - absoluteViewInfoRect.Top, viewInfo.Band.Dpi), 0);
        }

        public override void Cancel()
        {
            ReportFrame.UpdateVRuler();
        }
    }
}
