/*
 * Provides design-time editors for image and image-source values, a table of supported file
 * extensions, and an in-place text editor for cross-tab cells. Each image editor gives the shared
 * base class two things: how to load a file and how to paint a preview. The image extension list
 * is built once from the installed decoders, plus svg. The cell editor copies the cell's text into
 * its edit control and writes the edited text back on commit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Utils.Svg;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Design
{
	public class ImageSourceEditor : ImageEditorBase<ImageSource>
	{
		protected override ImageSource FromFile(string fileName, IServiceProvider provider)
		{
			var img = ImageSource.FromFile(fileName);
			// Only a non-empty source that holds an SVG is checked; raster files are returned
			// unchanged.
			if(!ImageSource.IsNullOrEmpty(img) && img.HasSvgImage)
				ValidateSvgImage(img.SvgImage, provider);
			return img;
		}
		void ValidateSvgImage(SvgImage svgImage, IServiceProvider provider)
		{
			// The warning lists each unrecognized tag name once, so tags a, b, a are shown as "a,
			// b". The image is still returned and used.
			if(svgImage.UnknownTags.Any())
			{
				string caption = ReportStringId.MsgInformationCaption.GetString();
				string text = string.Format(
					PreviewLocalizer.GetString(PreviewStringId.Msg_RedundantTags),
					string.Join(", ", svgImage.UnknownTags.Distinct()));
				NotificationService.ShowMessage<XtraReport>(provider.GetLookAndFeel(), provider.GetOwnerWindow(),
					text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		protected override void PaintImage(Graphics graphics, ImageSource image, Rectangle bounds)
		{
			ImagePainter.Draw(image, graphics, bounds);
		}
	}
	public class ImageEditor : ImageEditorBase<Image>
	{
		protected override bool SupportSvgImages { get { return false; } }
		protected override Image FromFile(string fileName, IServiceProvider provider)
		{
			return Image.FromFile(fileName);
		}
		protected override void PaintImage(Graphics graphics, Image image, Rectangle bounds)
		{
			graphics.DrawImage(image, bounds);
		}
	}
	static class FileExtensions
	{
		public static IEnumerable<string> Image { get; private set; }
		public static IEnumerable<string> Text { get; private set; } = new[] { ".txt", ".text" };
		public static IEnumerable<string> Rtf { get; private set; } = new[] { ".rtf", ".docx", ".html", ".htm" };
		public static IEnumerable<string> Pdf { get; private set; } = new[] { ".pdf" };
		static FileExtensions()
		{
			var codecs = ImageCodecInfo.GetImageDecoders();
			// A decoder list such as "*.BMP;*.DIB" is split and trimmed into ".bmp" and ".dib".
			Image = codecs
				.SelectMany(x => x.FilenameExtension.Split(';'))
				.Select(x => x.TrimStart('*').ToLower())
				.Concat(new[] { ".svg" })
				.ToArray();
		}
		/// <summary>
		/// Yields the image, text, rich text and PDF groups in that order, without removing
		/// duplicates across groups.
		/// </summary>
		public static IEnumerable<string> All
		{
			get
			{
				foreach(var x in Image)
					yield return x;
				foreach(var x in Text)
					yield return x;
				foreach(var x in Rtf)
					yield return x;
				foreach(var x in Pdf)
					yield return x;
			}
		}
	}
	public class InplaceCrossTabCellEditor : SimpleInplaceTextEditor
	{
		XRCrossTabCell Cell
		{
			get { return (XRCrossTabCell)XRControl; }
		}
		public InplaceCrossTabCellEditor(IDesignerHost designerHost, XRCrossTabCell control, string text, bool selectAll) : base(designerHost, control, text, selectAll)
		{
		}
		protected override void CommitChanges()
		{
			try
			{
				// Setting Text through the property descriptor sends the change through the
				// component model rather than a direct assignment. Any exception is swallowed, so
				// a failed commit is silently ignored.
				PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Cell)["Text"];
				if(propertyDescriptor != null)
					propertyDescriptor.SetValue(Cell, Control.Text);
			}
			catch
			{
			}
		}
		protected override void InitTextControlText()
		{
			Control.Text = Cell.Text;
		}
	}
}
