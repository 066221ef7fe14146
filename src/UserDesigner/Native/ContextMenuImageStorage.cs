/*
 * Resolves context menu icons by name and caches each one in a static dictionary for the life of
 * the process. GetImage checks the cache first. On a miss, GetIconImage tries the design-action
 * names, then the menu names, then the control-type names. Each branch picks an SVG or a bitmap
 * source based on a setting read once when the class initializes. A name in none of the three
 * lists throws ArgumentException and is not cached.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public static class ContextMenuImageStorage {
		/// <summary>
		/// Names whose images come from DesignerItemHelper. This list is checked first, so a name
		/// here wins over the same name in the other lists.
		/// </summary>
		static readonly string[] designImageNames = new string[]{"ZoomIn", "ZoomOut", "Cut", "Copy", "Paste", "Delete", "AlignToGrid", "BringToFront", "SendToBack",
									 "TableInsertRowAbove","TableInsertRowBelow","TableInsertColumnToLeft","TableInsertColumnToRight","TableSplitCells",
									 "TableDeleteRow","TableDeleteColumn","TableDeleteCell","TableDistributeRowsEvenly","TableDistributeColumnsEvenly",
									 "FitBoundsToText", "FitTextToBounds", "FitBoundsToContainer",
									 "TableConvertToLabels", "LabelsConvertToTable",
									 "BandCollapseAll", "BandExpandAll", "BandCollapseAllButSelected",
                                     "NavigateToControl"};

		/// <summary>
		/// Names whose images come from the context menu SVG locator or from the embedded
		/// TlbrImages bitmap resources.
		/// </summary>
		static readonly string[] menuImageNames = new string[]{"ViewCode", "Properties", "AddToGallery", "AddGalleryFolder", "ApplyLayoutToReport", "ApplyLayoutToBand",
											    "AddToReportStyleSheet", "AddToReportComponents"};


		/// <summary>
		/// Maps a name to the report type whose 16-pixel icon is used; for example, "DetailBand"
		/// goes to IconImageProvider with typeof(DetailBand).
		/// </summary>
		static readonly Dictionary<string, Type> controlImageNames = new Dictionary<string, Type>{{ "SubBand", typeof(SubBand) },
										{ "XtraReport", typeof(XtraReport) },
										{ "DetailReportBand", typeof(DetailReportBand) },
										{ "TopMarginBand", typeof(TopMarginBand) },
										{ "BottomMarginBand", typeof(BottomMarginBand) },
										{ "DetailBand", typeof(DetailBand) },
										{ "GroupHeaderBand", typeof(GroupHeaderBand) },
										{ "GroupFooterBand", typeof(GroupFooterBand) },
										{ "PageHeaderBand", typeof(PageHeaderBand) },
										{ "ReportFooterBand", typeof(ReportFooterBand) },
										{ "ReportHeaderBand", typeof(ReportHeaderBand) },
										{ "PageFooterBand", typeof(PageFooterBand) },
										{ "VerticalHeaderBand", typeof(VerticalHeaderBand) },
										{ "VerticalDetailBand", typeof(VerticalDetailBand) },
										{ "VerticalTotalBand", typeof(VerticalTotalBand) },
										{ "XRLabel", typeof(XRLabel) },
										{ "XRPictureBox", typeof(XRPictureBox) },
										{ "XRRichText", typeof(XRRichText) },
										{ "XRCheckBox", typeof(XRCheckBox) },
										{ "XRBarCode", typeof(XRBarCode) }};

		readonly static IDictionary<string, IconImage> images = new Dictionary<string, IconImage>();
		/// <summary>
		/// Captured once at type initialization, so every image built afterwards uses this same
		/// choice of SVG or bitmap.
		/// </summary>
		readonly static bool useSvgImages = XtraPrinting.Native.ActualSettingProvider.GetAllowDefaultSvgImages();
		
		public static IconImage GetImage(string imageName) {
			IconImage image;
			// Only successful lookups are stored, because GetIconImage throws before Add is
			// reached on an unknown name.
			if(!images.TryGetValue(imageName, out image)) { 
				image = GetIconImage(imageName);
				images.Add(imageName, image);
			}
			return image;
		}
		static IconImage GetIconImage(string imageName) {
			if(Array.IndexOf(designImageNames, imageName) >= 0) {
				return GetDesignImage(imageName);
			}
			if(Array.IndexOf(menuImageNames, imageName) >= 0) {
				return GetMenuImage(imageName);
			}
			Type type;
			if(controlImageNames.TryGetValue(imageName, out type)) {
				return GetControlImage(type);
			}
			throw new ArgumentException("Context menu imageName", "imageName");
		}

		static IconImage GetDesignImage(string imageName) {
			if(useSvgImages)
				return new IconImage(DesignerItemHelper.GetSvgImage(imageName));
			else
				return new IconImage(DesignerItemHelper.GetImage(imageName));
		}
		static IconImage GetMenuImage(string imageName) {
			if(useSvgImages)
				return new IconImage((DevExpress.Utils.Svg.SvgImage)SvgImageLocator.GetContextMenuImage(imageName));
			else
				return new IconImage((System.Drawing.Image)ResLoaderBase.LoadBitmap("TlbrImages." + imageName + ".bmp", typeof(XtraReports.LocalResFinder), System.Drawing.Color.Magenta));
		}

		static IconImage GetControlImage(Type controlType) {
			// SVG is always allowed here, so a control type with a ToolboxSvgImage attribute
			// yields its SVG icon at Size16.
			if(useSvgImages)
				return IconImageProvider.GetIconImage(controlType, Native.ImageSize.Size16, true);
			else
				return new IconImage(ReportObjectImageStorage.GetBitmap(controlType));
		}
	}
}
