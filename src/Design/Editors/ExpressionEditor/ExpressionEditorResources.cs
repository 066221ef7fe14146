/*
 * Supplies localized names and captions for the expression editor by reading resource strings from
 * a temporary expression editor form. Each property caches its string in a static field on first
 * read, so later reads skip the form. A null result is not cached, so that property asks the form
 * again on its next read.
 */
using System;
using DevExpress.Data.ExpressionEditor;
using DevExpress.XtraEditors.Design;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    static class ExpressionEditorResources {
        static string fieldName;
        static string variablesName;
        static string fieldsDescriptionPrefix;
        static string expressionEditorCaption;
        static string conditionEditorCaption;
        public static string FieldsName {
            get {
                if(fieldName == null) {
                    fieldName = GetResourceString("Fields.Text");
                }
                return fieldName;
            }
        }
        public static string VariablesName {
            get {
                if(variablesName == null) {
                    variablesName = GetResourceString("Variables.Text");
                }
                return variablesName;
            }
        }
        public static string FieldsDescriptionPrefix {
            get {
                if(fieldsDescriptionPrefix == null) {
                    fieldsDescriptionPrefix = GetResourceString("Fields Description Prefix");
                }
                return fieldsDescriptionPrefix;
            }
        }
        public static string ExpressionEditorCaption {
            get {
                if(expressionEditorCaption == null) {
                    expressionEditorCaption = GetResourceString("Expression.Text");
                }
                return expressionEditorCaption;
            }
        }
        public static string ConditionEditorCaption {
            get {
                if(conditionEditorCaption == null) {
                    conditionEditorCaption = GetResourceString("Condition.Text");
                }
                return conditionEditorCaption;
            }
        }
        static string GetResourceString(string stringId) {
            return DoWithExpressionEditor(x => x.GetResourceString(stringId));
        }
        public static T DoWithExpressionEditor<T>(Func<IExpressionEditor, T> action) {
            // A new form is created for every call and is disposed by the using block when the
            // callback returns or throws, so the callback must not keep the editor it receives.
            using(var editor = new ExpressionEditorFormEx(null, null)) {
                return action((IExpressionEditor)editor);
            }
        }
    }
}
