#if !DEBUGTEST
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using System.Drawing.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraReports.Localization;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class FileNameEditor : UITypeEditor {
		IOpenFileDialog openFileDialog;
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(openFileDialog == null) {
				openFileDialog = DialogCreator.CreateOpenFileDialog();
				InitializeDialog(openFileDialog);
			}
			DialogResult dialogResult = DialogRunner.ShowDialog(openFileDialog, provider);
			if(dialogResult != DialogResult.OK)
				return value;
			return openFileDialog.FileName;
		}
		protected virtual void InitializeDialog(IOpenFileDialog openFileDialog) {
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext typeDescriptorContext) {
			return UITypeEditorEditStyle.Modal;
		}
	}
	public class XmlFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "XML files (*.xml)|*.xml";
		}
	}
	public class StyleSheetFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "StyleSheet files (*.repss)|*.repss";
		}
	}
	public class PdfFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
		}
	}
	public class PdfFileEditor : PdfFileNameEditor {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			try {
				string fileName = (string)base.EditValue(context, provider, string.Empty);
				if(string.IsNullOrEmpty(fileName))
					return value;
				byte[] rawData = FromFile(fileName);
				if(rawData == null)
					ShowErrorMessage(provider);
				return rawData;
			} catch {
				ShowErrorMessage(provider);
				return null;
			}
		}
		byte[] FromFile(string fileName) {
			if(!System.IO.File.Exists(fileName))
				return null;
			return System.IO.File.ReadAllBytes(System.IO.Path.GetFullPath(fileName));
		}
		void ShowErrorMessage(IServiceProvider provider) {
			string caption = ReportStringId.Msg_Error.GetString();
			string message = PreviewLocalizer.GetString(PreviewStringId.Msg_InvalidFile);
			NotificationService.ShowMessage<XtraReport>(provider.GetLookAndFeel(), provider.GetOwnerWindow(), message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
	public class ImageFileNameEditor : FileNameEditor {
		protected virtual bool SupportSvgImages { get { return true; } }
		protected override void InitializeDialog(IOpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			System.Drawing.Imaging.ImageCodecInfo[] encs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
			int filterIndex = encs.Length + 1;
			StringBuilder builder = new StringBuilder();
			StringBuilder extBuilder = new StringBuilder();
			foreach(System.Drawing.Imaging.ImageCodecInfo enc in encs) {
				builder.AppendFormat("{0} ({1})|{1}|", enc.FormatDescription, enc.FilenameExtension.ToLower());
				if(extBuilder.Length > 0)
					extBuilder.Append(";");
				extBuilder.Append(enc.FilenameExtension.ToLower());
			}
			if(SupportSvgImages) {
				builder.AppendFormat("SVG (*.svg)|*.svg|");
				if(extBuilder.Length > 0)
					extBuilder.Append(";");
				extBuilder.Append("*.svg");
				filterIndex++;
			}
			builder.Append(string.Format("All image files ({0})|{0}|", extBuilder.ToString()));
			builder.Append("All files (*.*)|*.*");
			openFileDialog.Filter = builder.ToString();
			openFileDialog.FilterIndex = filterIndex;
		}
	}
	public abstract class ImageEditorBase<TImage> : ImageFileNameEditor where TImage : class {
		protected abstract TImage FromFile(string path, IServiceProvider provider);
		protected abstract void PaintImage(System.Drawing.Graphics graphics, TImage image, System.Drawing.Rectangle bounds);
		public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
			return true;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			try {
				string path = (string)base.EditValue(context, provider, string.Empty);
				if(string.IsNullOrEmpty(path))
					return value;
				TImage image = FromFile(path, provider);
				if(image == null)
					ShowErrorMessage(provider);
				return image;
			} catch {
				ShowErrorMessage(provider);
				return null;
			}
		}
		void ShowErrorMessage(IServiceProvider provider) {
			string caption = ReportStringId.Msg_Error.GetString();
			string message = PreviewLocalizer.GetString(PreviewStringId.Msg_InvalidImage);
			NotificationService.ShowMessage<XtraReport>(provider.GetLookAndFeel(), provider.GetOwnerWindow(), message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public override void PaintValue(PaintValueEventArgs e) {
			if(e.Value != null) {
				System.Drawing.Rectangle bounds = e.Bounds;
				bounds.Width--;
				bounds.Height--;
				e.Graphics.DrawRectangle(System.Drawing.SystemPens.WindowFrame, bounds);
				PaintImage(e.Graphics, (TImage)e.Value, e.Bounds);
			}
		}
	}
}
#endif
