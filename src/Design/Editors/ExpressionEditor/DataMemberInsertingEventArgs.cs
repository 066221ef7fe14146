/*
 * Event data that carries a data member string, which handlers may replace, and a flag that is
 * fixed at construction.
 */
using System;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class DataMemberInsertingEventArgs : EventArgs {
        public string DataMember { get; set; }
        public bool IsHandler { get; private set; }
        public DataMemberInsertingEventArgs(string dataMember, bool isHandler) {
            DataMember = dataMember;
            IsHandler = isHandler;
        }
    }
}
