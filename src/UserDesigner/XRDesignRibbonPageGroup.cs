/*
 * Declares a designer button group type and a ribbon page group tagged with a designer group kind.
 * Setting Kind picks the group's icon from DesignerItemHelper.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner {
	public class XRDesignBarButtonGroup : BarButtonGroup {}
	public class XRDesignRibbonPageGroup : RibbonPageGroup, ControllerRibbonPageGroupKind<XRDesignRibbonPageGroupKind> {
		XRDesignRibbonPageGroupKind kind;
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public XRDesignRibbonPageGroupKind Kind {
			get { return kind; }
			set {
				kind = value;
				UpdateItemImage();
			}
		}

		/// <summary>
		/// When default SVG images are allowed, the SVG is replaced on every Kind change. Otherwise
		/// a raster image is set only if none exists, so an image assigned earlier survives later
		/// Kind changes.
		/// </summary>
		void UpdateItemImage() {
			if(ActualSettingProvider.GetAllowDefaultSvgImages()) {
				ImageOptions.DefaultSvgImage = DesignerItemHelper.GetGroupSvgImage(kind);
				return;
			}
			if(ImageOptions.Image == null)
				ImageOptions.Image = DesignerItemHelper.GetGroupImage(kind);
		}
	}
}
