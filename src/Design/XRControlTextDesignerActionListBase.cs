/*
 * Base smart-tag action list for text controls. GetTextBindingMode decides how the text is bound:
 * an expression, a data binding, embedded mail-merge fields, or the in-place editing variants. The
 * result and the chosen field are cached until BeforeFillActionItemCollection clears them for the
 * next fill. Derived lists pick their items from that mode. Mail-merge bindings are read through
 * InplaceEditorHelper and written either as a "Text" designer transaction or by replacing the
 * in-place editor's selection. The nested setter and extenders read and write format strings held
 * by the text, a summary, the Text binding or an embedded field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	public abstract class XRControlTextDesignerActionListBase : XRControlBaseDesignerActionList {
		protected class CustomDesignBindingEditor : DesignBindingEditor {
			protected override System.Collections.IList GetDataSources(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider) {
				// For an XRControl, the binding picker lists only the data source effective for
				// the control's report, collected against the root report; other instances use the
				// base editor's list.
				if (context.Instance is XRControl) {
					XRControl control = (XRControl)context.Instance;
					object effectiveDataSource = control.Report.GetEffectiveDataSource();
					return (object[])new CustomDataSourceCollector(control.RootReport, effectiveDataSource).Collect();
				}
				return base.GetDataSources(context, provider);
			}
		}
		class CustomDataSourceCollector : DataSourceCollector {
			object dataSource;
			public CustomDataSourceCollector(XtraReport report, object dataSource)
				: base(report) {
				this.dataSource = dataSource;
			}
			/// <summary>
			/// Adds nothing, so the collected list holds only the single source passed to the
			/// constructor.
			/// </summary>
			override protected void AddSchemaDataSource(System.Collections.ArrayList dataSources) {
			}
			override protected void CollectCore(System.Collections.ArrayList dataSources) {
				AddDataSource(dataSources, ValidateDataSource(dataSource));
			}
		}
		/// <summary>
		/// The Editing variants apply while the in-place editor is open.
		/// </summary>
		protected enum TextBindingMode {
			None,
			MailMerge,
			MailMergeEditing,
			DataBinding,
			ExpressionBinding,
			ExpressionBindingEditing
		}
		/// <summary>
		/// Null means not yet computed for the current fill.
		/// </summary>
		TextBindingMode? textBindingMode;
		/// <summary>
		/// The embedded field the smart tag acts on, cached together with the mode; null when none
		/// is chosen.
		/// </summary>
		MailMergeFieldInfo currentMailMergeInfo;
		protected XRTextControlDesigner TextControlDesigner { get { return (XRTextControlDesigner)designer; } }
		protected XRFieldEmbeddableControl TextControl { get { return Component as XRFieldEmbeddableControl; } }
		protected abstract string BindingPropertyName { get; }
		bool HasExpressionBinding { get { return !string.IsNullOrEmpty(GetExpression(BindingPropertyName)); } }
		bool IsInplaceEditorWithExpressionBinding {
			get {
				XRTextControlBaseDesigner textDesigner = designer as XRTextControlBaseDesigner;
				Control inplaceEdit = textDesigner?.InplaceEditor?.Control;
				return EditableFieldTextBox.ControlHasExpressionBinding(inplaceEdit);
			}
		}
		bool HasDataBinding { get { return TextControl.DataBindings[BindingPropertyName] != null; } }
		protected XRControlTextDesignerActionListBase(XRTextControlDesigner designer)
			: base(designer) {
		}
		protected interface IFormatStringExtender {
			MailMergeFieldInfo MailMergeInfo { get; }
			string GetFormatString();
		}
		/// <summary>
		/// Clearing both caches makes the next GetTextBindingMode call recompute, so binding or
		/// editor changes made since the last fill show up.
		/// </summary>
		protected override void BeforeFillActionItemCollection() {
			textBindingMode = null;
			currentMailMergeInfo = null;
		}
		/// <summary>
		/// Returns the cached mode when set. Otherwise, with the editor open, it yields
		/// ExpressionBindingEditing or MailMergeEditing. With the editor closed, the first match
		/// wins: ExpressionBinding, then DataBinding, then MailMerge, else None. For example, two
		/// embedded fields, no expression and no data binding give MailMerge with a null field.
		/// </summary>
		protected TextBindingMode GetTextBindingMode(out MailMergeFieldInfo currentMailMergeInfo) {
			if(textBindingMode != null) {
				currentMailMergeInfo = this.currentMailMergeInfo;
				return (TextBindingMode)textBindingMode;
			}
			this.currentMailMergeInfo = null;
			textBindingMode = TextBindingMode.None;
			if(IsInplaceEditingMode) {
				if(IsInplaceEditorWithExpressionBinding)
					textBindingMode = TextBindingMode.ExpressionBindingEditing;
				else {
					// Takes the field under the editor's caret and passes it to SetSelection. The
					// mode is MailMergeEditing even when no field is found.
					this.currentMailMergeInfo = new InplaceEditorHelper(TextControl).GetCurrentFieldInfo(TextControlDesigner.InplaceEditor);
					if(this.currentMailMergeInfo != null)
						TextControlDesigner.SetSelection(this.currentMailMergeInfo);
					textBindingMode = TextBindingMode.MailMergeEditing;
				}
			} else {
				MailMergeFieldInfoCollection mailMergeInfos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(TextControlDesigner.XRControl);
				// An existing expression wins; without one, expressions are still chosen only when
				// the text has no embedded fields.
				if(CanHaveExpressions && (HasExpressionBinding || mailMergeInfos.Count == 0)) {
					textBindingMode = TextBindingMode.ExpressionBinding;
				} else if(CanHaveDataBindings && DataBindingsExist && (HasDataBinding || mailMergeInfos.Count == 0)) {
					textBindingMode = TextBindingMode.DataBinding;
				} else if(mailMergeInfos.Count > 0) {
					textBindingMode = TextBindingMode.MailMerge;
					// Only a single field is remembered. With two or more fields,
					// currentMailMergeInfo stays null.
					if(mailMergeInfos.Count == 1)
						this.currentMailMergeInfo = mailMergeInfos[0];
				}
			}
			currentMailMergeInfo = this.currentMailMergeInfo;
			return (TextBindingMode)textBindingMode;
		}
		protected string GetEditorFormatString(MailMergeFieldInfo mailMergeFieldInfo, string formatString) {
			// The format string is first reduced by GetClearFormatString, then wrapped with the
			// field's display name in bracket form.
			string clearFormatString = EmbeddedFieldsHelper.GetClearFormatString(formatString);
			return MailMergeFieldInfo.WrapColumnInfoInBrackets(mailMergeFieldInfo.DisplayName, clearFormatString);
		}
		/// <summary>
		/// Writes a format string either into one embedded field or into TextFormatString, each
		/// inside an undoable designer transaction.
		/// </summary>
		protected class FormatStringSetterBase {
			readonly XRFieldEmbeddableControl textControl;
			readonly IServiceProvider servProvider;
			public FormatStringSetterBase(XRFieldEmbeddableControl textControl, IServiceProvider servProvider) {
				Guard.ArgumentNotNull(textControl, "textControl");
				this.textControl = textControl;
				this.servProvider = servProvider;
			}
			public void SetFormatString(MailMergeFieldInfo mailMergeInfo, string value) {
				// A null field means the control-level format string; a null value is stored as
				// empty.
				if(mailMergeInfo == null) {
					SetFormatString(value);
					return;
				}
				if(value == null)
					value = string.Empty;
				new TransactionHelper(servProvider.GetService<IDesignerHost>()).PerformInTransaction("Text", changeServ => {
					XRControlDesignerBase.RaiseComponentChanging(changeServ, textControl, "Text");
					EmbeddedFieldsHelper.ChangeFormatString(textControl, mailMergeInfo, value);
					changeServ.OnComponentChanged(textControl, null, null, null);
				});
			}
			void SetFormatString(string value) {
				if(value == null)
					value = string.Empty;
				// An unchanged value opens no transaction.
				if(textControl != null && textControl.TextFormatString != value) {
					new TransactionHelper(servProvider.GetService<IDesignerHost>()).PerformInTransaction("TextFormatString", changeServ => {
						// Summary and Text-binding format strings are emptied before the new
						// TextFormatString is set, so an empty value clears all three.
						SetSummaryFormatString(string.Empty);
						SetBindingFormatString(string.Empty);
						SetTextFormatString(changeServ, value);
						changeServ.OnComponentChanged(textControl, null, null, null);
					});
				}
			}
			void SetTextFormatString(System.ComponentModel.Design.IComponentChangeService changeServ, string value) {
				XRControlDesignerBase.RaiseComponentChanging(changeServ, textControl, "TextFormatString");
				textControl.TextFormatString = value;
			}
			/// <summary>
			/// Does nothing here; derived setters can override it to clear a summary's format
			/// string.
			/// </summary>
			protected virtual void SetSummaryFormatString(string value) {
			}
			void SetBindingFormatString(string value) {
				XRBinding binding = textControl.DataBindings["Text"];
				if (binding != null && binding.FormatString != value)
					binding.FormatString = value;
			}
		}
		/// <summary>
		/// Reads the effective format string: TextFormatString when non-empty, else the summary's,
		/// else the Text binding's, else empty. For example, an empty TextFormatString and a
		/// summary "{0:n2}" give "{0:n2}". MailMergeInfo is always null, so a setter given this
		/// extender's field takes the control-level path.
		/// </summary>
		protected class FormatStringExtender : IFormatStringExtender {
			XRControl control;
			XRSummary summary;
			MailMergeFieldInfo IFormatStringExtender.MailMergeInfo {
				get { return null; }
			}
			string SummaryFormatString {
				get { return summary == null ? string.Empty : summary.FormatString; }
			}
			public FormatStringExtender(XRControl control, XRSummary summary) {
				this.control = control;
				this.summary = summary;
			}
			string IFormatStringExtender.GetFormatString() {
				if (string.IsNullOrEmpty(control.TextFormatString)) {
					if (string.IsNullOrEmpty(SummaryFormatString))
						return GetBindingFormatString();
					return SummaryFormatString;
				}
				return control.TextFormatString;
			}
			string GetBindingFormatString() {
				XRBinding binding = control.DataBindings["Text"];
				return binding == null ? string.Empty : binding.FormatString;
			}
		}
		/// <summary>
		/// Reads the format string of one embedded field; a null field throws
		/// ArgumentNullException.
		/// </summary>
		protected class MailMergeFormatStringExtender : IFormatStringExtender {
			public MailMergeFieldInfo MailMergeInfo { get; private set; }
			public MailMergeFormatStringExtender(MailMergeFieldInfo mailMergeInfo) {
				if(mailMergeInfo == null)
					throw new ArgumentNullException();
				MailMergeInfo = mailMergeInfo;
			}
			public string GetFormatString() {
				return MailMergeInfo.FormatString;
			}
		}
		protected DesignBinding GetMailMergeBinding() {
			MailMergeFieldInfoCollection mailMergeInfos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(TextControl);
			// A binding is resolved only when the text has exactly one embedded field. Any other
			// count, or an unresolved data pair, gives an empty DesignBinding.
			if(mailMergeInfos.Count == 1) {
				DataPair dp = new InplaceEditorHelper(TextControl).GetDataPair(mailMergeInfos[0]);
				if(dp != null)
					return new DesignBinding(dp.Source, dp.Member);
			}
			return new DesignBinding();
		}
		protected void SetMailMergeBinding(DesignBinding value, string propName) {
			// The service is fetched before the transaction. Inside the transaction, the control's
			// embedded binding is replaced with the bracketed display name of the chosen member,
			// and then the smart-tag form is refreshed.
			XRSmartTagService smartTagService = GetService<XRSmartTagService>();
			new TransactionHelper(GetService<IDesignerHost>()).PerformInTransaction(
				"Text",
				changeServ => {
					XRControlDesignerBase.RaiseComponentChanging(changeServ, TextControl, propName);
					string text = WrapWithBrackets(GetDisplayName(value));
					EmbeddedBindingHelper.CreateInstance(TextControl).ChangeBinding(text);
					changeServ.OnComponentChanged(TextControl, null, null, null);
					smartTagService.UpdateForm(TextControlDesigner, false);
				}
			);
		}
		string WrapWithBrackets(string text) {
			// An empty name yields empty text rather than an empty bracket pair.
			if(string.IsNullOrEmpty(text))
				return string.Empty;
			return MailMergeFieldInfo.WrapColumnInfoInBrackets(text, string.Empty);
		}
		string GetDisplayName(DesignBinding value) {
			// Parameter sources map to the parameter's full name. Other members get their display
			// name from a data context built on the report's calculated fields, relative to the
			// report's data source and member; the context is disposed after the call.
			if(value.DataSource is ParametersDataSource)
				return ParametersReplacer.GetParameterFullName(value.DataMember);
			using(XRDataContextBase dataContext = new XRDataContextBase(TextControl.ReportCalculatedFields, true)) {
				return dataContext.GetDataMemberDisplayName(TextControl.Report.DataSource,
					TextControl.Report.DataMember, value.DataMember);
			}
		}
		protected DesignBinding GetMailMergeEditingBinding() {
			// Relies on the field cached by GetTextBindingMode or by the last
			// SetMailMergeEditingBinding call.
			if(currentMailMergeInfo != null) {
				DataPair dp = new InplaceEditorHelper(TextControl).GetDataPair(currentMailMergeInfo);
				if(dp != null)
					return new DesignBinding(dp.Source, dp.Member);
			}
			return new DesignBinding();
		}
		protected void SetMailMergeEditingBinding(DesignBinding value) {
			// Replaces the editor's selection with the bracketed name, then re-reads the field at
			// the caret. The form is refreshed only when that field differs by object.Equals from
			// the previous one.
			MailMergeFieldInfo prevMailMergeInfo = currentMailMergeInfo;
			string text = WrapWithBrackets(GetDisplayName(value));
			TextControlDesigner.ReplaceSelection(text);
			currentMailMergeInfo = new InplaceEditorHelper(TextControl).GetCurrentFieldInfo(TextControlDesigner.InplaceEditor);
			if(!object.Equals(prevMailMergeInfo, currentMailMergeInfo)) {
				XRSmartTagService smartTagService = GetService<XRSmartTagService>();
				smartTagService.UpdateForm(TextControlDesigner, false);
			}
		}
	}
}
