/*
 * A rich edit control whose inner control is a SimpleInnerRichEditControl. That inner control
 * builds its document model through the report rich text helper and drops ruler reset and update
 * flags before raising deferred events. Scroll bars are created in touch mode, hosted as child
 * controls and follow the editor's look and feel. The command factory wraps another factory and
 * swaps in only ClearFormatting, which applies the report control's effective font and fore color;
 * every other command id goes to the wrapped service.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Office.Internal;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.SyntaxEdit;


namespace DevExpress.XtraReports.Design {
	class InplaceEditControl : SimpleEditControl, IFormSubstitute {
		public InplaceEditControl()
			: base(true) {
			Initialize();
			// Pasted content keeps its source formatting.
			Options.CopyPaste.InsertOptions = DevExpress.XtraRichEdit.API.Native.InsertOptions.KeepSourceFormatting;
		}
		protected override IOfficeScrollbar CreateScrollBarCore(ScrollBarBase scrollBar) {
			scrollBar.Cursor = Cursors.Default;
			ScrollBarBase.ApplyUIMode(scrollBar, ScrollUIMode.Touch);
			Controls.Add(scrollBar);
			// Parenting the look and feel keeps scroll bar skins in step with the editor.
			scrollBar.LookAndFeel.ParentLookAndFeel = LookAndFeel;
			return new WinFormsOfficeScrollbar(scrollBar);
		}
		#region IFormSubstitute implementation
		/// <summary>
		/// Both members always return true, so callers checking IFormSubstitute treat the editor as
		/// a created form with a handle.
		/// </summary>
		bool IFormSubstitute.FormIsCreated {
			get { return true; }
		}
		bool IFormSubstitute.FormIsHandleCreated {
			get { return true; }
		}
		#endregion
		protected override InnerRichEditControl CreateInnerControl() {
			return new SimpleInnerRichEditControl(this);
		}
	}
	public class SimpleInnerRichEditControl : InnerRichEditControl {
		public SimpleInnerRichEditControl(IInnerRichEditControlOwner owner)
			: base(owner) {
		}
		protected override DevExpress.XtraRichEdit.Model.DocumentModel CreateDocumentModelCore() {
			return XtraPrinting.Native.RichText.XtraRichTextEditHelper.CreateDocumentModel();
		}
		protected override void PerformRaiseDeferredEventsCore(DevExpress.XtraRichEdit.Model.DocumentModelChangeActions changeActions) {
			// Clears only the two ruler bits. For example, a change carrying UpdateRuler plus
			// other actions passes on just the other actions, so ruler events never fire from
			// here.
			changeActions &= ~(DevExpress.XtraRichEdit.Model.DocumentModelChangeActions.ResetRuler | DevExpress.XtraRichEdit.Model.DocumentModelChangeActions.UpdateRuler);
			base.PerformRaiseDeferredEventsCore(changeActions);
		}
	}
	class InplaceRichEditCommandFactoryService : IRichEditCommandFactoryService {
		XRRichText xrRichText;
		SimpleEditControl inplaceEditor;
		IRichEditCommandFactoryService service;
		public InplaceRichEditCommandFactoryService(XRRichText xrRichText,
			SimpleEditControl inplaceEditor, IRichEditCommandFactoryService service) {
			this.xrRichText = xrRichText;
			this.inplaceEditor = inplaceEditor;
			this.service = service;
		}
		public DevExpress.XtraRichEdit.Commands.RichEditCommand CreateCommand(DevExpress.XtraRichEdit.Commands.RichEditCommandId id) {
			// Font and color are read from the report control each time the command is created, so
			// they match its current effective values.
			if(id == DevExpress.XtraRichEdit.Commands.RichEditCommandId.ClearFormatting)
				return new InplaceRichEditClearFormattingCommand(inplaceEditor, xrRichText.GetEffectiveFont(),
					xrRichText.GetEffectiveForeColor());
			return service.CreateCommand(id);
		}
		class InplaceRichEditClearFormattingCommand : DevExpress.XtraRichEdit.Commands.ClearFormattingCommand {
			DevExpress.XtraRichEdit.API.Native.Document document;
			Font defaultFont;
			Color defaultForeColor;
			public InplaceRichEditClearFormattingCommand(SimpleEditControl inplaceEditor,
				Font defaultFont, Color defaultForeColor)
				: base(inplaceEditor) {
				document = inplaceEditor.Document;
				this.defaultFont = defaultFont;
				this.defaultForeColor = defaultForeColor;
			}
			protected override void ResetCharacterFormatting() {
				// A non-empty selection limits the reset to that selection; with only a caret, the
				// whole document is reset.
				DevExpress.XtraRichEdit.API.Native.DocumentRange range = document.Selection.Length > 0
					? document.Selection : document.Range;
				DevExpress.XtraRichEdit.API.Native.CharacterProperties characterProperties = document.BeginUpdateCharacters(range);
				// The finally block pairs EndUpdateCharacters with BeginUpdateCharacters even if a
				// setter throws.
				try {
					characterProperties.SetFont(defaultFont);
					characterProperties.ForeColor = defaultForeColor;
					characterProperties.Reset(DevExpress.XtraRichEdit.API.Native.CharacterPropertiesMask.UseStrikeThroughWordsOnly);
				}
				finally {
					document.EndUpdateCharacters(characterProperties);
				}
			}
		}
	}
}
