/*
 * Supplies the smart-tag action lists for rich-text report controls. The first shows one binding
 * item for the Rtf property, chosen from the current text binding mode. In mail-merge editing mode
 * it also offers a format string for the field at the in-place editor's selection. The second
 * offers either an Html expression item or an Html data binding item. The third offers the CanGrow
 * and CanShrink flags. The second and third lists add nothing while the control is being edited in
 * place.
 */
using System;
using System.Drawing.Design;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Services;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	#region XRRichTextBoxBaseDesignerActionList
	public class XRRichTextBoxBaseDesignerActionList1 : XRControlTextDesignerActionListBase {
		/// <summary>
		/// Holds the mail-merge field that the FormatString item edits. It is cleared on every
		/// rebuild and set only in mail-merge editing mode when field info exists. Otherwise
		/// FormatString reads as an empty string and ignores writes.
		/// </summary>
		MailMergeFormatStringExtender formatStringExtender;
		[
		Editor("DevExpress.XtraReports.Design.FormatStringEditor,DevExpress.XtraReports.v20.1.Extensions, Version=20.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All)
		]
		public string FormatString {
			get {
				return formatStringExtender == null ? string.Empty :
					formatStringExtender.GetFormatString();
			}
			// Validates the value, then replaces the in-place editor's selection with field text
			// built from the current mail-merge info and the new format. After that it builds a
			// new extender from the field at the cursor, so later reads describe the replaced
			// field.
			set {
				if(formatStringExtender != null) {
					DevExpress.XtraPrinting.Native.StringHelper.ValidateFormatString(value);
					TextControlDesigner.ReplaceSelection(
						GetEditorFormatString(formatStringExtender.MailMergeInfo, value));
					formatStringExtender = new MailMergeFormatStringExtender(
						TextControlDesigner.InplaceEditor.GetCurrentMailMergeFieldInfo());
				}
			}
		}
		[
		RefreshProperties(RefreshProperties.All)
		]
		public DevExpress.Data.Browsing.Design.DesignBinding RtfBinding {
			get { return ControlDesigner.GetDesignBinding("Rtf"); }
			set { ControlDesigner.SetBinding("Rtf", value); }
		}
		[
		RefreshProperties(RefreshProperties.All),
		Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor))
		]
		public DevExpress.Data.Browsing.Design.DesignBinding MailMergeBinding {
			get { return GetMailMergeBinding(); }
			set { SetMailMergeBinding(value, "Rtf"); }
		}
		[
		RefreshProperties(RefreshProperties.All),
		Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor))
		]
		public DevExpress.Data.Browsing.Design.DesignBinding MailMergeEditingBinding {
			get { return GetMailMergeEditingBinding(); }
			set { SetMailMergeEditingBinding(value); }
		}
		[
		AdditionalEditor(typeof(PopupExpressionValueEditor)),
		TypeConverter(typeof(ExpressionPropertyTypeConverter)),
		Editor(typeof(ExpressionValueEditor), typeof(UITypeEditor))
		]
		public string RtfExpression {
			get { return GetExpression("Rtf"); }
			set { SetExpression("Rtf", value); }
		}
		/// <summary>
		/// Overrides the base binding property name with Rtf, the property that every binding and
		/// expression item in this list targets.
		/// </summary>
		protected override string BindingPropertyName {
			get { return "Rtf"; }
		}
		public XRRichTextBoxBaseDesignerActionList1(XRTextControlDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// GetTextBindingMode also returns the mail-merge field info through its out parameter. The
		/// if-else chain adds at most one binding item. For example, in MailMerge mode with null
		/// field info, neither the DataBinding test nor the ExpressionBinding test matches, so the
		/// list stays empty.
		/// </summary>
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			DevExpress.Data.MailMergeFieldInfo mailMergeInfo;
			var bindingMode = GetTextBindingMode(out mailMergeInfo);
			// Reset before the mode is examined, so the FormatString setter never works with a
			// field from an earlier selection.
			formatStringExtender = null;
			if(bindingMode == TextBindingMode.MailMergeEditing) {
				actionItems.Add(CreatePropertyItem("MailMergeEditingBinding", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_MailMergeBinding));
				if(mailMergeInfo != null) {
					actionItems.Add(CreatePropertyItem("FormatString", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_FormatString));
					formatStringExtender = new MailMergeFormatStringExtender(mailMergeInfo);
				}
			}
			else
				if(bindingMode == TextBindingMode.MailMerge && mailMergeInfo != null)
					actionItems.Add(CreatePropertyItem("MailMergeBinding", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_MailMergeBinding));
				else
					if(bindingMode == TextBindingMode.DataBinding)
						actionItems.Add(CreatePropertyItem("RtfBinding", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_DataBinding));
					else
						if(bindingMode == TextBindingMode.ExpressionBinding)
							actionItems.Add(CreatePropertyItem("RtfExpression", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_ExpressionBinding));
		}
	}
	#endregion
	#region XRRichTextBoxBaseDesignerActionList2
	public class XRRichTextBoxBaseDesignerActionList2 : XRControlBaseDesignerActionList {
		[
		RefreshProperties(RefreshProperties.All)
		]
		public DevExpress.Data.Browsing.Design.DesignBinding HtmlBinding {
			get { return ControlDesigner.GetDesignBinding("Html"); }
			set { ControlDesigner.SetBinding("Html", value); }
		}
		[
		AdditionalEditor(typeof(PopupExpressionValueEditor)),
		TypeConverter(typeof(ExpressionPropertyTypeConverter)),
		Editor(typeof(ExpressionValueEditor), typeof(UITypeEditor))
		]
		public string HtmlExpression {
			get { return GetExpression("Html"); }
			set { SetExpression("Html", value); }
		}
		public XRRichTextBoxBaseDesignerActionList2(XRControlDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			// TryCreatePropertyItem is given two factories, the first for the expression item and
			// the second for the data binding item. It returns at most one item, and nothing is
			// added when it returns false.
			if(!IsInplaceEditingMode) {
				DesignerActionPropertyItem propertyItem;
				if(TryCreatePropertyItem(() => CreatePropertyItem("HtmlExpression", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_HtmlExpressionBinding),
					() => CreatePropertyItem("HtmlBinding", DevExpress.XtraReports.Localization.ReportStringId.Designer_Actions_HtmlDataBinding), out propertyItem))
					actionItems.Add(propertyItem);
			}
		}
	}
	#endregion
	#region XRRichTextDesignerActionList3
	public class XRRichTextDesignerActionList3 : XRControlBaseDesignerActionList {
		public bool Shrink {
			get { return ((DevExpress.XtraReports.UI.XRRichText)Component).CanShrink; }
			set { SetPropertyValue("CanShrink", value); }
		}
		public bool Grow {
			get { return ((DevExpress.XtraReports.UI.XRRichText)Component).CanGrow; }
			set { SetPropertyValue("CanGrow", value); }
		}
		public XRRichTextDesignerActionList3(XRTextControlDesigner designer)
			: base(designer) {
		}
		protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
			if(!IsInplaceEditingMode) {
				// Adds the Grow and Shrink members, each paired with the name of the CanGrow or
				// CanShrink property that its setter writes, with Grow listed first.
				AddPropertyItem(actionItems, "Grow", "CanGrow");
				AddPropertyItem(actionItems, "Shrink", "CanShrink");
			}
		}
	}
	#endregion
}
