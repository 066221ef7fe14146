/*
 * Produces a field-list description for a tree node. Anything other than a childless data-member
 * node gets an empty string; otherwise the node's property goes to the core generator.
 */
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    static class ExpressionEditorFieldListDescriptionGenerator {
        public static string GenerateDescription(TreeListNode node) {
            var dataMemberNode = node as DataMemberListNodeBase;
            if(dataMemberNode == null || dataMemberNode.HasChildren || !dataMemberNode.IsDataMemberNode)
                return string.Empty;
            return ExpressionEditorFieldListDescriptionGeneratorCore.GenerateDescription(dataMemberNode.Property);
        }
    }
}
