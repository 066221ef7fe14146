/*
 * A memo editor registered under the name MultilineTextEdit that shows a vertical scroll bar only
 * when its text is taller than the control. Each height change measures the text at the mask box
 * width, adds the border, and then compares the result with the control's height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraReports.Design.Localization {
	class RepositoryItemMultilineTextEdit : RepositoryItemMemoEdit {
		/// <summary>
		/// Registration runs once, when the type is first used. The name registered must match
		/// EditorTypeName for the repository item to resolve to this editor.
		/// </summary>
		static RepositoryItemMultilineTextEdit() {
			EditorClassInfo info = new EditorClassInfo("MultilineTextEdit", typeof(MultilineTextEdit), typeof(RepositoryItemMultilineTextEdit), typeof(MemoEditViewInfo), new MemoEditPainter(), false);
			EditorRegistrationInfo.Default.Editors.Add(info);
		}
		public override string EditorTypeName { get { return "MultilineTextEdit"; } }
	}

	class MultilineTextEdit : MemoEdit {
		public MultilineTextEdit() {
			((IAutoHeightControl)this).HeightChanged += MultilineTextEdit_HeightChanged;
		}
		public override string EditorTypeName { get { return typeof(MultilineTextEdit).Name; } }
		void MultilineTextEdit_HeightChanged(object sender, EventArgs e) {
			var minfo = ViewInfo as MemoEditViewInfo;
			var cache = new DevExpress.Utils.Drawing.GraphicsCache(CreateGraphics());
			// Measures the wrapped text height at the mask box width, then converts that client
			// height into outer bounds through the border painter.
			int height = ((IHeightAdaptable)minfo).CalcHeight(cache, minfo.MaskBoxRect.Width);
			var args = new DevExpress.Utils.Drawing.ObjectInfoArgs();
			args.Bounds = new Rectangle(0, 0, minfo.ClientRect.Width, height);
			Rectangle rect = minfo.BorderPainter.CalcBoundsByClientRectangle(args);
			cache.Dispose();
			// The comparison is queued with BeginInvoke, so it reads Height when the queued call
			// runs. Example: bounds of 120 against a Height of 80 give Vertical; bounds of 60 give
			// None.
			BeginInvoke(new MethodInvoker(() => {
				ScrollBars newValue = rect.Height > Height ? ScrollBars.Vertical : ScrollBars.None;
				if(Properties.ScrollBars != newValue) {
					Properties.ScrollBars = newValue;
				}
			}));
		}
	}
}
