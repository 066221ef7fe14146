/*
 * Smart-tag action list for a control's Text property. It exposes the text, its expression, its
 * data binding and the mail-merge bindings as properties, and FillActionItemCollection shows the
 * subset that matches the mode chosen by the base class. RefreshProperties.All makes the property
 * grid re-read every property after one of these changes.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design {
	public class XRControlTextDesignerActionList : XRControlTextDesignerActionListBase {
		[TypeConverter(typeof(TextPropertyTypeConverter)), RefreshProperties(RefreshProperties.All)]
		public string Text {
			get { return ((XRControl)Component).Text; }
			set { SetPropertyValue("Text", value); }
		}
		[
#pragma warning disable DX0003
		Editor(typeof(TextExpressionEditor), typeof(UITypeEditor)), TypeConverter(typeof(ExpressionPropertyTypeConverter)),
#pragma warning restore DX0003
		AdditionalEditor(typeof(PopupExpressionValueEditor))
		]
		public string TextExpression {
			get { return GetExpression("Text"); }
			// The expression is written only when it differs from the current one.
			set {
				if(TextExpression != value)
					SetExpression("Text", value);
			}
		}
		[Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All)]
		public DesignBinding TextBinding {
			get { return ControlDesigner.GetDesignBinding("Text"); } 
			set { ControlDesigner.SetBinding("Text", value); }
		}
		[Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All)]
		public DesignBinding MailMergeBinding {
			// Empty unless the text holds exactly one embedded field.
			get { return GetMailMergeBinding(); }
			set { SetMailMergeBinding(value, "Text"); }
		}
		[Editor(typeof(CustomDesignBindingEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All)]
		public DesignBinding MailMergeEditingBinding {
			get { return GetMailMergeEditingBinding(); }
			set { SetMailMergeEditingBinding(value); }
		}
		protected override string BindingPropertyName {
			get { return "Text"; }
		}
		public XRControlTextDesignerActionList(XRTextControlDesigner designer) : base(designer) {
		}
		/// <summary>
		/// MailMergeEditing shows only the field picker. MailMerge shows Text, plus the picker only
		/// when a single field is known. None and ExpressionBindingEditing add no items.
		/// </summary>
		protected override void FillActionItemCollection(System.ComponentModel.Design.DesignerActionItemCollection actionItems) {
			MailMergeFieldInfo currentMailMergeInfo;
			switch(GetTextBindingMode(out currentMailMergeInfo)) {
				case TextBindingMode.MailMergeEditing:
					actionItems.Add(CreatePropertyItem("MailMergeEditingBinding", ReportStringId.Designer_Action_MailMerge));
					break;
				case TextBindingMode.MailMerge:
					AddPropertyItem(actionItems, "Text", "Text");
					if(currentMailMergeInfo != null)
						actionItems.Add(CreatePropertyItem("MailMergeBinding", ReportStringId.Designer_Action_MailMerge));
					break;
				case TextBindingMode.DataBinding:
					AddPropertyItem(actionItems, "Text", "Text");
					actionItems.Add(CreatePropertyItem("TextBinding", ReportStringId.Designer_Action_TextBinding));
					break;
				case TextBindingMode.ExpressionBinding:
					AddPropertyItem(actionItems, "Text", "Text");
					actionItems.Add(CreatePropertyItem("TextExpression", ReportStringId.Designer_Action_TextExpression));
					break;
			}
		}
	}
}
