/*
 * Smart-tag action list for an XRLabel's format string and summary. FillActionItemCollection
 * checks how the label's text is bound and picks a format-string extender: a mail-merge one for
 * embedded fields, or a general one for data or expression bindings. FormatString reads through
 * that extender and writes either into the inplace editor or through FormatStringSetter. Running
 * wraps a bare field expression in sumSum(...) when a running summary is turned on, and unwraps a
 * recognized summary function when it is turned off; FunctionArgsHelper inspects the expression
 * for this. Until FillActionItemCollection picks an extender, it is null, and FormatString returns
 * an empty string.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
	public class XRLabelDesignerActionList1 : XRControlTextDesignerActionList {
		/// <summary>
		/// Set back to null on every fill, and stays null for bindings that get no format-string
		/// item.
		/// </summary>
		XRControlTextDesignerActionListBase.IFormatStringExtender formatStringExtender;
		/// <summary>
		/// Null both when there is no extender and when the extender has no field info.
		/// </summary>
		MailMergeFieldInfo MailMergeInfo { get { return formatStringExtender == null ? null : formatStringExtender.MailMergeInfo; } }
		XRLabel Label { get { return (XRLabel)Component; } }
		[EditorAttribute(typeof(FormatStringEditor), typeof(UITypeEditor))]
		public string FormatString {
			get {
				if(formatStringExtender == null)
					return string.Empty;
				return formatStringExtender.GetFormatString();
			}
			set {
				// Called before anything is written, so it sees the raw value first.
				StringHelper.ValidateFormatString(value);
				// During inplace editing of a mail-merge field, the selected text in the editor is
				// replaced by the field text carrying the new format. In every other case,
				// FormatStringSetter applies the value to the label.
				if(IsInplaceEditingMode && MailMergeInfo != null)
					TextControlDesigner.ReplaceSelection(GetEditorFormatString(MailMergeInfo, value));
				else
					new FormatStringSetter(Label, ServiceProvider).SetFormatString(MailMergeInfo, value);
				// The field text has just changed, so the mail-merge extender is rebuilt; without
				// this it would keep the old field info.
				UpdateMailMergeInfo();
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public SummaryRunning Running {
			get { return Label.Summary.Running; }
			set {
				// The summary's Running value is changed first, and the text expression is then
				// adjusted to match it.
				SetPropertyValue(Label.Summary, "Running", value);
				string funcArgs;
				// Both helper checks use "as" casts, so an expression that does not parse into a
				// matching operator changes nothing.
				FunctionArgsHelper funcArgsHelper = new FunctionArgsHelper(CriteriaOperator.TryParse(TextExpression));
				// Example: TextExpression "[Amount]" is a single property reference, so turning
				// Running on changes it to "sumSum([Amount])". An expression such as "[A] + [B]"
				// is left unchanged.
				if(value != SummaryRunning.None && funcArgsHelper.ConsistsOfArgs()) {
					TextExpression = "sumSum(" + TextExpression + ")";
				} else if(value == SummaryRunning.None && funcArgsHelper.TryExtractArgs(out funcArgs)) {
					// Example: with Running set to None, a custom function whose name is among the
					// summary names, such as "sumSum([Amount])", is reduced to its second operand,
					// "[Amount]".
					TextExpression = funcArgs;
				}
			}
		}
		[RefreshProperties(RefreshProperties.All),
		Editor(typeof(XRSummaryUIEditor), typeof(UITypeEditor)),
		AdditionalEditor(typeof(XRSummaryRunningUIEditor)),
		TypeConverter(typeof(DesignSummaryConverter))
		]
		public XRSummary Summary {
			// There is no setter; the Summary editor changes the returned object itself.
			get { return Label.Summary; }
		}
		[TypeConverter(typeof(SummaryFuncConverter))]
		public SummaryFunc Func {
			get { return Label.Summary.Func; }
			// Goes through SetPropertyValue on the summary object, not on the label.
			set { SetPropertyValue(Label.Summary, "Func", value); }
		}
		public XRLabelDesignerActionList1(XRTextControlDesigner designer) : base(designer) { }
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			base.FillActionItemCollection(actionItems);
			MailMergeFieldInfo mailMergeInfo;
			// GetTextBindingMode also returns the mail-merge field, which is used only by the two
			// mail-merge branches.
			XRControlTextDesignerActionListBase.TextBindingMode bindingMode = GetTextBindingMode(out mailMergeInfo);
			this.formatStringExtender = null;
			// The two mail-merge modes add the same item and the same extender, and both need
			// non-null field info; otherwise no format-string item is added.
			if(bindingMode == XRControlTextDesignerActionListBase.TextBindingMode.MailMergeEditing && (mailMergeInfo != null)) {
				actionItems.Add(CreatePropertyItem("FormatString", ReportStringId.UD_SetFormatString));
				this.formatStringExtender = new XRControlTextDesignerActionListBase.MailMergeFormatStringExtender(mailMergeInfo);
			} else
				if(bindingMode == XRControlTextDesignerActionListBase.TextBindingMode.MailMerge && (mailMergeInfo != null)) {
					actionItems.Add(CreatePropertyItem("FormatString", ReportStringId.UD_SetFormatString));
					this.formatStringExtender = new XRControlTextDesignerActionListBase.MailMergeFormatStringExtender(mailMergeInfo);
				} else if(bindingMode == XRControlTextDesignerActionListBase.TextBindingMode.DataBinding
					|| bindingMode == XRControlTextDesignerActionListBase.TextBindingMode.ExpressionBinding
					|| bindingMode == XRControlTextDesignerActionListBase.TextBindingMode.ExpressionBindingEditing) {
					// Data and expression bindings also get the Summary item, and their extender
					// is built from the control and its summary instead of a field.
					actionItems.Add(CreatePropertyItem("FormatString", ReportStringId.UD_SetFormatString));
					AddPropertyItem(actionItems, "Summary", "Summary");
					this.formatStringExtender = new XRControlTextDesignerActionListBase.FormatStringExtender(this.Control, Label.Summary);
				}
		}
		/// <summary>
		/// Does nothing unless the current extender is the mail-merge kind.
		/// </summary>
		void UpdateMailMergeInfo() {
			if(this.formatStringExtender is XRControlTextDesignerActionListBase.MailMergeFormatStringExtender) {
				// The field is read from the inplace editor's current field when editing, or else
				// from the first embedded field in the control. FirstOrDefault yields null when
				// there are none, and the extender is then built with null.
				MailMergeFieldInfo mailMergeInfo = IsInplaceEditingMode
					? TextControlDesigner.InplaceEditor.GetCurrentMailMergeFieldInfo()
					: EmbeddedFieldsHelper.GetEmbeddedFieldInfos(base.TextControlDesigner.XRControl).FirstOrDefault();
				this.formatStringExtender = new XRControlTextDesignerActionListBase.MailMergeFormatStringExtender(mailMergeInfo);
			}
		}
		internal class FunctionArgsHelper {
			/// <summary>
			/// Loaded once per type and shared by all instances.
			/// </summary>
			static readonly string[] summaryFuncNames = SummaryExpressionAnalyzer.GetFuncNames();
			CriteriaOperator criteriaOperator;
			public FunctionArgsHelper(CriteriaOperator criteriaOperator) {
				this.criteriaOperator = criteriaOperator;
			}
			public bool ConsistsOfArgs() {
				// True only when the whole expression is one property reference.
				return criteriaOperator as OperandProperty != null;
			}
			public bool TryExtractArgs(out string value) {
				FunctionOperator funcOperator = criteriaOperator as FunctionOperator;
				if(funcOperator != null) {
					// The name must be a custom function's name from the summary list, compared
					// without regard to case, so "SUMSUM" matches as well as "sumSum".
					if(funcOperator.OperatorType == FunctionOperatorType.Custom && summaryFuncNames.Contains(GetFuncName(funcOperator), StringComparer.OrdinalIgnoreCase)) {
						value = GetFuncArgs(funcOperator);
						return true;
					}
				}
				// Every other shape of expression gives an empty string and false.
				value = string.Empty;
				return false;
			}
			static string GetFuncName(FunctionOperator funcOperator) {
				// The function name is taken from the first operand when that operand is a
				// constant; otherwise the name is empty and will not match.
				if(funcOperator.Operands.Count > 0) {
					ConstantValue operandValue = funcOperator.Operands[0] as ConstantValue;
					if(operandValue == null)
						return string.Empty;
					return operandValue.Value as string;
				}
				return string.Empty;
			}
			static string GetFuncArgs(FunctionOperator funcOperator) {
				// With only the name operand, the result is an empty string, so TryExtractArgs
				// still succeeds and Running None sets TextExpression to empty. With more
				// operands, only the second is kept.
				if(funcOperator.Operands.Count <= 1)
					return string.Empty;
				return funcOperator.Operands[1].ToString();
			}
		}
		/// <summary>
		/// Only the summary step is overridden; FormatStringSetterBase handles the rest.
		/// </summary>
		class FormatStringSetter : XRControlTextDesignerActionListBase.FormatStringSetterBase {
			XRLabel label;
			public FormatStringSetter(XRLabel label, IServiceProvider servProvider) : base(label, servProvider) {
				this.label = label;
			}
			protected override void SetSummaryFormatString(string value) {
				XRSummary summary = label.Summary;
				// Assigns the value only when it differs, so setting the same string again changes
				// nothing.
				if(summary != null && summary.FormatString != value) summary.FormatString = value;
			}
		}
	}
}
