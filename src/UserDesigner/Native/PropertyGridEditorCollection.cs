/*
 * Lazily creates and caches one date editor for DateTime and one date-range editor for
 * Range<DateTime>. Any other type gets null. Dispose disposes every cached editor and drops the
 * cache.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public class PropertyGridEditorCollection : IDisposable {
        static Type DateTimeType { get { return typeof(DateTime); } }
        static Type DateTimeRangeType { get { return typeof(Range<DateTime>); } }
        Dictionary<Type, RepositoryItem> editors = new Dictionary<Type, RepositoryItem>();
        public PropertyGridEditorCollection() : base() {
        }
        /// <summary>
        /// Each supported type gets one shared instance, so repeated calls for DateTime return the
        /// same RepositoryItemDateEdit.
        /// </summary>
        public RepositoryItem GetRepositoryItem(Type type) {
            if (type == DateTimeType) {
                if (!editors.ContainsKey(type))
                    editors[type] = new RepositoryItemDateEdit();
                return editors[type];
            }
            if (type == DateTimeRangeType) {
                if (!editors.ContainsKey(type))
                    editors[type] = new RepositoryItemDateRangeEdit();
                return editors[type];
            }
            return null;
        }
        public void Dispose() {
            foreach (KeyValuePair<Type, RepositoryItem> editor in editors) {
                editor.Value.Dispose();
            }
            editors.Clear();
            // With the field null, neither GetRepositoryItem nor a second Dispose can run
            // afterwards.
            editors = null;
        }
    }
}
