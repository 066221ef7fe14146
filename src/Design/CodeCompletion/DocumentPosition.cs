/*
 * A line and column in a document, where Invalid sets both to minus one.
 */
namespace DevExpress.XtraReports.Design.CodeCompletion {
    public struct DocumentPosition {
        public int column;
        public int line;

        public static DocumentPosition Invalid = new DocumentPosition() { column = -1, line = -1 };
    }
}
